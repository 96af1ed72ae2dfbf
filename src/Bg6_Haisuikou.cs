/*
 * Handles touches on the drain zoom: the Futa case destroys the cover and tells the stage object
 * the cover is open.
 */
using UnityEngine;
using MyLibrary;

// Bg6:排水口
// 2014/07/xx

public class Bg6_Haisuikou : MonoBehaviour {

	
	[SerializeField]
	private GameObject goFuta;


	private bool blBreakerOperationFlg;

	private bool blSetHughesFlg;
	
	void OnDestroy(){
		goFuta = null;
	}

	//==============================================
	// Awake
	//==============================================
	void Awake(){

	}
	
	//==============================================
	//オブジェクトタッチイベント 
	//==============================================
	//★★★子オブジェクトのTween完了時のイベントハンドラで呼び出し★★★
	void bg6_ZoomBreaker_Touch(string Type){
		// Only Futa is handled; any other type string does nothing.
		switch (Type) {
		case "Futa":
			Destroy( goFuta );
			goFuta = null;

			GC.C_BassStage.Bass_bg6_ZoomHaisuikou( "Futa_Open" );

			break;
		}
	}

}
