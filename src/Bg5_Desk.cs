/*
 * Toggles the desk drawer on touch and reports each action to the stage object by event name. The
 * safe is kept only while the stage's safe-lock flag is set.
 */
using UnityEngine;
using MyLibrary;

// Bg5:机
// 2014/08/07

public class Bg5_Desk : MonoBehaviour {

	[SerializeField]
	private GameObject goHikidasi;

	[SerializeField]
	private GameObject goKinco;

	void OnDestroy(){
		goHikidasi = null;
		goKinco = null;
	}

	void Start(){
		//金庫設置
		if( GC.C_BassStage.bl_st6_KinkoLock == false){
			// Destroyed rather than hidden, so the safe does not come back while this object
			// lives.
			Destroy(goKinco);
		}

		GC.C_AudioManager._SE_SetData("hikidashi", false, 1f );
	}

	//==============================================
	//オブジェクトタッチイベント 
	//==============================================
	//★★★子オブジェクトのTween完了時のイベントハンドラで呼び出し★★★
	void bg5_ZoomDesk_Touch(string Type){
		switch (Type) {
			case "hikidashi":
				GC.C_AudioManager._SE_Play("hikidashi");
				// Drawer state is read from the drawer object's own active flag, so each touch
				// flips it and reports Open or Close to match.
				if( ! goHikidasi.activeSelf ){
					goHikidasi.SetActive( true );
					GC.C_BassStage.Bass_bg5_ZoomDesk("hikidashi_Open");
				} else {
					goHikidasi.SetActive( false );
					GC.C_BassStage.Bass_bg5_ZoomDesk("hikidashi_Close");
				}
				break;
			case "kinko":
				GC.C_BassStage.Bass_bg5_ZoomDesk("kinko"); 
				break;
		}
	}
}
