/*
 * Chooses one of two endings on start, handing its path and ParTrf to
 * MyMethod._ObjectInstanceStart and playing matching BGM; all audio is destroyed along with this
 * object.
 */
using UnityEngine;
using static GC;
using MyLibrary;

public class EndingMng : MonoBehaviour
{
    public Transform ParTrf;

    private void OnDestroy() {
        C_AudioManager._Audio_DestroyALL();
    }
    private void Start() {
        BtnActController.MsButtonFlg = false;

        if (C_GameDataManager.stEndType == "Normal") {
            MyMethod._ObjectInstanceStart("Ending/NormalEnd", ParTrf);
            C_AudioManager._BGM_SetData("normalend", false, 1f, true);
            C_AudioManager._BGM_Play("normalend");
        }else{
            MyMethod._ObjectInstanceStart("Ending/TrueEnd", ParTrf);
            C_AudioManager._BGM_SetData("trueend", false, 1f, true);
            C_AudioManager._BGM_Play("trueend");
        }
    }
}
