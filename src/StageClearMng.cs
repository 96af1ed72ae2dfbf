/*
 * Sets up the stage-clear screen: Awake unlocks buttons and starts the ads, and Start swaps all
 * BGM for the clear track, adds a fog effect and runs a two-second black overlay. OnDestroy
 * removes the clear track again.
 */
using UnityEngine;
using System.Collections;

public class StageClearMng : MonoBehaviour
{
    public GameObject goMainPanel;
    public GameObject goNextBtn;

    void OnDestroy()
    {
        GC.C_AudioManager._BGM_Destroy("clear");
    }
    void Awake()
    {
        //クリアタップボタンのロックはだめよ
        BtnActController.MsButtonFlg = true;
        //コルーチンでスタートしてるよ
        StartCoroutine(AdsManager.Instance.IntersAdsShowt());
        AdsManager.Instance.ImobileIconVIewSetting(true, 0);
    }

    // Use this for initialization
    void Start()
    {
        //SEをセット
        GC.C_AudioManager._SE_SetData("start", false, 1f, false);
        GC.C_AudioManager._SE_SetData("button", false, 1f, false);

        GC.C_AudioManager._BGM_StopALL(true);
        GC.C_AudioManager._BGM_SetData("clear", false, 1f, true);
        GC.C_AudioManager._BGM_Play("clear");

        StartCoroutine(WaitForBlackOut());

        //テーブル背景の位置を探して、新しくインスタンス化するものの親にして
        MyLibrary.MyMethod._ObjectInstanceStart("Effects/Fogs", goMainPanel.transform);
    }

    IEnumerator WaitForBlackOut()
    {
        GameObject goBlackIn = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/BlackIn", goMainPanel.transform);
        MyLibrary.MyMethod._setTweenAlpha(ref goBlackIn, string.Empty, /*VIEW*/1.3f, 1f, 0f);
        // The BlackIn overlay is destroyed after two seconds, however its tween was set up.
        yield return new WaitForSeconds(2f);
        Destroy(goBlackIn);
        goBlackIn = null;
    }

}
