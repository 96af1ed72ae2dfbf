/*
 * Switches faces like the single-sprite version, but uses front and back UISprites and a
 * TweenAlpha that are all assigned in the inspector. A face with several sprites blinks on
 * uisCharaFace through the MabatakiAnime coroutine, which ends by calling SwitchFace with the same
 * key so that it loops. A face with one sprite stops the blink instead and passes the old and new
 * rows to the two-argument SwitchSprite. That method puts the old face's first sprite on the front
 * sprite and the new face's first sprite on the back sprite, then replays the tween from its
 * start.
 */
using UnityEngine;
using System.Collections;

public class CharaFaceChange_2 : MonoBehaviour
{
    /*
     キャラ顔の切り替えスクリプト
     便利ちゃんのパーツ切り替えと、小太郎のパーツ切り替えで
     処理がことなるため、2つ作作成
     */

    [SerializeField]
    private ClassFaceName[] C_Face;

    private int FaceIndex;
    private string FaceType;


    [SerializeField]
    private UISprite uisCharaFace;

    /// <summary>
    /// Receives the incoming face during a one-sprite change and is enabled each time that change
    /// runs.
    /// </summary>
    [SerializeField]
    private UISprite uisCharaBackFace;
    /// <summary>
    /// Rewound and played forward on each one-sprite change.
    /// </summary>
    [SerializeField]
    private TweenAlpha TwACharaBackFace;

    private void Awake()
    {
        
    }

    private void OnDestroy()
    {
        for (int i = 0; i < C_Face.Length; i++)
        {
            C_Face[i] = null;
        }
        
        uisCharaFace = null;
    }

    //SelectSpriteを次の画像に切り替え
    private void SwitchSprite(int No)
    {
        if (null != uisCharaFace)
        {
            uisCharaFace.spriteName = C_Face[FaceIndex].stSpriteName[No];
        }
    }
    /// <summary>
    /// NawNo and NextNo are rows of C_Face, not sprite indexes, and only sprite 0 of each row is
    /// used. ResetToBeginning comes before PlayForward so that a tween which has already finished
    /// plays again.
    /// </summary>
    private void SwitchSprite(int NawNo, int NextNo)
    {
        if (null != uisCharaFace && null != uisCharaBackFace)
        {
            TwACharaBackFace.ResetToBeginning();
            uisCharaBackFace.enabled = true;
            uisCharaBackFace.spriteName = C_Face[NextNo].stSpriteName[0];
            uisCharaFace.spriteName = C_Face[NawNo].stSpriteName[0];

            TwACharaBackFace.PlayForward();
        }
    }

    public void TweenAlphaEnd()
    {
    }

    //文字列→FaceNo
    private int ReturnFaceNo(string FaceName)
    {
        // Ft_01 to Ft_10 give rows 0 to 9; anything else gives 0, including the null FaceType that
        // SwitchFace reads before the first switch.
        int L_FaceNo;
        switch(FaceName)
        {
            case "Ft_01":
                L_FaceNo = 0;
                break;
            case "Ft_02":
                L_FaceNo = 1;
                break;
            case "Ft_03":
                L_FaceNo = 2;
                break;
            case "Ft_04":
                L_FaceNo = 3;
                break;
            case "Ft_05":
                L_FaceNo = 4;
                break;
            case "Ft_06":
                L_FaceNo = 5;
                break;
            case "Ft_07":
                L_FaceNo = 6;
                break;
            case "Ft_08":
                L_FaceNo = 7;
                break;
            case "Ft_09":
                L_FaceNo = 8;
                break;
            case "Ft_10":
                L_FaceNo = 9;
                break;
            default:
                L_FaceNo = 0;
                break;
        }
        return L_FaceNo;
    }

    
    //まばたきアニメ
    private IEnumerator MabatakiAnime()
    {
        // Always 1, because integer Random.Range excludes its upper bound.
        int X = Random.Range(1, 2);
        float WaitTime = 0.08f;

        int IndexLength = C_Face[FaceIndex].stSpriteName.Length;


        //通常[先頭]
        SwitchSprite(0);

        //指定回数秒数分待つ
        yield return new WaitForSeconds(X);

        //閉じる
        for (int i = 1; i < IndexLength; i++)
        {
            SwitchSprite(i);
            yield return new WaitForSeconds(WaitTime);
        }

        //通常[先頭]
        SwitchSprite(0);

        //待ち
        yield return new WaitForSeconds(WaitTime + 0.05f);

        //閉じる
        for (int i = 1; i < IndexLength; i++)
        {
            SwitchSprite(i);
            yield return new WaitForSeconds(WaitTime);
        }

        //通常[先頭]
        SwitchSprite(0);

        //指定回数秒数分待つ
        X = Random.Range (2,4);
        // Random.Range(2,4) yields 2 or 3 seconds of rest before SwitchFace restarts the loop.
        yield return new WaitForSeconds(X);


        //オーバーラップ
        SwitchFace(FaceType);
    }

    public void SwitchFace(string F_Type)
    {
        //次のFaceNoを取得
        int L_NextIndex = ReturnFaceNo(F_Type);
        //今のFaceNoを取得
        int L_NawIndex = ReturnFaceNo(FaceType);

        //次を代入
        FaceType = F_Type;
        // L_NawIndex was read from FaceType before the assignment above. On the first call
        // FaceType is still null, so the old row is 0. When the coroutine calls back in, the old
        // and new rows are the same.
        FaceIndex = L_NextIndex;


        // Only the one-sprite path uses the back sprite and the tween; blinking faces change
        // uisCharaFace directly, with no fade.
        if (1 < C_Face[FaceIndex].stSpriteName.Length)
        {
            //オーバーラップしないように停止
            StopCoroutine("MabatakiAnime");
            StartCoroutine("MabatakiAnime");
        }else
        {
            //まばたきの停止
            StopCoroutine("MabatakiAnime");
            //画像切り替え
            SwitchSprite(L_NawIndex, L_NextIndex);
        }
    }


    //匿名クラス
    [System.Serializable]
    private class ClassFaceName
    {
        /// <summary>
        /// Sprite names for one face; the two-row switch shows only sprite 0.
        /// </summary>
        public string[] stSpriteName;
    }
}
