/*
 * Shows one of two scalpel objects according to the stage's break flag. On a rezor1 touch that
 * passes the st10_Mesu item check, it sets the flag, swaps the objects and reports Rezor_Open to
 * the stage object.
 */
using UnityEngine;
using MyLibrary;

// 
// st10_bg9_rezor
//
// メスの落ちているオブジェクト
//
// 2015/05/06


public class st10_bg9_rezor : MonoBehaviour {

	[SerializeField]
	private GameObject goRezor1;

	[SerializeField]
	private GameObject goRezor2;

	void Start(){
		ChangeTexture();
	}

	//================================================
	//メスたち切り替え
	//================================================
	void ChangeTexture(){
		// Exactly one of the two objects is active, chosen by the shared flag.
		goRezor1.SetActive( !GC.C_BassStage.bk_st10_RezorBreakFlg);
		goRezor2.SetActive( GC.C_BassStage.bk_st10_RezorBreakFlg);
	}


	//================================================
	//タッチオブジェ
	//================================================
	void TouchObj( string type ){
		switch (type) {
		//メス
		case "rezor1":
			// If the item check fails, the touch does nothing.
			if( GC.C_ItemManager._ItemSelectFlgReturn("st10_Mesu") ){
				GC.C_BassStage.bk_st10_RezorBreakFlg = true;
				ChangeTexture();

				GC.C_BassStage.Bass_ObjTouchEvent("Rezor_Open");
			}
			break;
		}
	}
}
