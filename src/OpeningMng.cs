/*
 * Runs the opening scene: on the first visit it shows a pre-opening panel with bgm03, and on later
 * visits it goes straight to a finished title screen with bgm01. SkipFlg is shared across these
 * phases. It lets skipPrePanel and each title tap act once, ViewOpPanel clears it so the title can
 * take its tap, and the skip path sets it so later taps do nothing.
 */
using UnityEngine;

public class OpeningMng : MonoBehaviour {

    //ヘルプパネル
    private GameObject goHelpPanel = null;

    //オープニング用Prefab
    public GameObject goPreOpPanel = null;
    //タイトル用Prefab
    public GameObject goTitlePanel = null;

    public TweenAlpha Twa_Op_Ef = null;

    public GameObject go_TitleSkipButton = null;

    public GameObject[] goTitleViewObj = null;

    public GameObject goGalleryButton = null;

    private bool OpSkipFlg;
    //一回画面に指があったら監視をやめる
    private bool SkipFlg;

    void OnDestroy()
    {
    }

    void Awake()
    {
    }

	// Use this for initialization
	void Start ()
	{
        OpSkipFlg = AppMainManager.Instance.OpSkipFlg;
		//タップブロックをリセット
		BtnActController.MsButtonFlg = true;
        if (!OpSkipFlg)
        {
            // Set before showing the pre-opening so that later loads of this scene take the skip
            // branch.
            AppMainManager.Instance.OpSkipFlg = true;
            //一度目のプレオープを表示、タイトルを非表示
            goPreOpPanel.SetActive(true);
            goTitlePanel.SetActive(false);
            // bgm01 is registered now so ViewOpPanel can play it after bgm03 is destroyed.
            GC.C_AudioManager._BGM_SetData("bgm01", false, 1f, true);
            GC.C_AudioManager._BGM_SetData("bgm03", false, 1f, true);
            GC.C_AudioManager._BGM_Play("bgm03");

        }
        else
        {
            //プレオープを表示せずタイトルを表示
            goPreOpPanel.SetActive(false);
            goTitlePanel.SetActive(true);
            TitleActiv_InSkip();
            GC.C_AudioManager._BGM_SetData("bgm01", false, 1f, true);
            GC.C_AudioManager._BGM_Play("bgm01");
        }
        GC.C_AudioManager._SE_SetData("start", false, 1f, false);
        GC.C_AudioManager._SE_SetData("button", false, 1f, false);

	}

    //プレオープを強制的に終了
    public void skipPrePanel()
    {
        // Only the first tap enables the fade tween; later taps do nothing until SkipFlg is
        // cleared.
        if (!SkipFlg)
        {
            //SkipBotanを何度もたっぷしたら強制終了しちゃうよ
            SkipFlg = true;
            //POSテーションオープンを強制終了する
            Twa_Op_Ef.enabled = true;
        }
    }

    //プレオープ終了後にオープニングアニメを表示するよ
    public void ViewOpPanel()
    {
        SkipFlg = false;
        //プレオープを破棄して
        Destroy(goPreOpPanel);
        goPreOpPanel = null;
        GC.C_AudioManager._BGM_Destroy("bgm03");
        GC.C_AudioManager._BGM_Play("bgm01");

        //オープニングを表示
        goTitlePanel.SetActive(true);
    }

    //オープニングごタップしたらタイトルの表示処理へ移行
    public void TitleActiv()
    {
        if (!SkipFlg)
        {
            SkipFlg = true;
            go_TitleSkipButton.SetActive(false);
            for (int i = 0; i < goTitleViewObj.Length; i++)
            {
                goTitleViewObj[i].SetActive(true);
            }
        }
    }
    public void TitleActiv_InSkip()
    {
        // ギャラリー
        Destroy(goTitleViewObj[4]);
        // Element 4 is destroyed, and the gallery button shows only when GC.C_GameDataManager
        // reports the first game cleared; goTitleViewObj needs at least five elements.
        goGalleryButton.SetActive(GC.C_GameDataManager.GameOneClear);

        if (!SkipFlg)
        {
            SkipFlg = true;
            go_TitleSkipButton.SetActive(false);
            // The loop skips the last element, and the lines below disable tweens and set final
            // alpha and positions so the title appears already settled.
            for (int i = 0; i < goTitleViewObj.Length - 1; i++)
            {
                goTitleViewObj[i].SetActive(true);
            }
            //動かなきゃいけない画像のアニメーション停止と画像を元の場所に戻し
            //BGの画像をみえないに
            //オブジェクトがとんでこないように
            goTitleViewObj[0].GetComponent<TweenAlpha>().enabled = false;
            goTitleViewObj[0].GetComponent<UISprite>().alpha = 255;

            //ユニコンをトランポリンで飛んできて欲しくないので止め
            goTitleViewObj[2].GetComponent<TweenPosition>().enabled = false;
            goTitleViewObj[2].transform.localPosition = new Vector3 (0,-285,0);

            //ロゴの明滅動作そのものをスキップ
            goTitleViewObj[3].GetComponent<TweenPosition>().enabled = false;
            goTitleViewObj[3].GetComponent<TweenAlpha>().enabled = false;
            goTitleViewObj[3].GetComponent<UISprite>().alpha = 255;
            goTitleViewObj[3].transform.localPosition = Vector3.zero;

            //Effect用、フォグを実行
            MyLibrary.MyMethod._ObjectInstanceStart("Effects/Fogs", goTitlePanel.transform);


            // Shows the icon ad and starts the interstitial coroutine on this component, so the
            // coroutine stops if this object is destroyed.
            AdsManager.Instance.ImobileIconVIewSetting(true, 0);
            //コルーチンでスタートしてるよ
            StartCoroutine(AdsManager.Instance.IntersAdsShowt());
            
        }
    }


    // ヘルプ画面を呼んでる部分
    public void callHelpPanel()
    {
        //Prefabを生成
        MyLibrary.MyMethod._ObjectInstanceStart("Prefabs/Help", goTitlePanel.transform);
    }
}
