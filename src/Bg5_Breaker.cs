/*
 * Runs the zoomed breaker panel, where touches on child objects arrive as type strings that open
 * the cover, place the fuse or pull the lever. Awake reads shared stage flags to decide whether
 * the lever can still be worked on stage 3. It also registers the sound effects that are later
 * played by name. On a Liver touch, the lever either switches power on for good when the fuse is
 * set, or runs a bounce coroutine that blocks buttons until it ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyLibrary;

// Bg5:Breaker
// 電源
// 2014/08/11

public class Bg5_Breaker : MonoBehaviour {

	[SerializeField]
	private GameObject goFuta;

	[SerializeField]
	private GameObject goHughes_Img;

	[SerializeField]
	private UISprite uisLiver;



	/// <summary>
	/// True only on stage 3 while power is still off. It is cleared once power comes on, so later
	/// lever touches do nothing.
	/// </summary>
	private bool blBreakerOperationFlg;


	void OnDestroy(){
		// Stopped by its string name, matching how it is started in the Liver case, so the
		// coroutine no longer touches the sprite after teardown.
		StopCoroutine("LiverAnime");
		goFuta = null;
		goHughes_Img = null;
		uisLiver = null;
	}

	//==============================================
	// Awake
	//==============================================
	void Awake(){

		GC.C_AudioManager._SE_SetData("breaker0", false, 1f );

		if( GC.C_BassGameManager.IntNowStageNo == 3){
			if( GC.C_BassStage.bl_bg5_BreakerPower == false){
				blBreakerOperationFlg = true;
				// The fitted fuse shows only if bl_st3_FuseSet was already set.
				goHughes_Img.SetActive( GC.C_BassStage.bl_st3_FuseSet );
				uisLiver.spriteName = "stg00_bg05_zoom_liver1";

				GC.C_AudioManager._SE_SetData("kati", false, 1f );
				GC.C_AudioManager._SE_SetData("breaker1", false, 1f );
				GC.C_AudioManager._SE_SetData("breaker2", false, 1f );
			//通電後
			} else {
				blBreakerOperationFlg = false;
			}
		}
	}


	//==============================================
	//オブジェクトタッチイベント 
	//==============================================
	//★★★子オブジェクトのTween完了時のイベントハンドラで呼び出し★★★
	public void bg5_ZoomBreaker_Touch(string Type){
		switch (Type) {
		case "Futa":
			goFuta.SetActive( false );
			GC.C_AudioManager._SE_Play("breaker0");
			break;
		//電源レバー
		case "Liver":

			if( blBreakerOperationFlg == true){


				if( GC.C_BassStage.bl_bg5_BreakerPower==false){
					GC.C_AudioManager._SE_Play("breaker1");
				}

				//ヒューズ設置済み
				if( GC.C_BassStage.bl_st3_FuseSet == true ){
					uisLiver.spriteName = "stg00_bg05_zoom_liver2";

					// Records power on and sets the floor-2 move flag in the shared stage state.
					// Because blBreakerOperationFlg is cleared right after, this branch runs at
					// most once per load.
					GC.C_BassStage.bl_bg5_BreakerPower = true;
					GC.C_BassStage.blFloor2Move = true;

					blBreakerOperationFlg = false;

				//ヒューズ未設置
				} else {
					Debug.Log("レバータッチdown");
					// Buttons stay blocked until LiverAnime sets the flag back at its end.
					BtnActController.MsButtonFlg = false;
					StartCoroutine("LiverAnime");

				} 
			}
			break;
		case "Hughes":
			// Placing the fuse needs an operable breaker and a true _ItemSelectFlgReturn for
			// st03_Hughes. Otherwise, on event counts 1 or 2, a dialogue line plays instead.
			if(GC.C_BassGameManager.IntNowStageNo == 3){
				//停電型ヒューズ貼り付ける
				if( blBreakerOperationFlg == true && GC.C_ItemManager._ItemSelectFlgReturn("st03_Hughes")){
					//フラグ設定
					GC.C_BassStage.bl_st3_FuseSet = true;

					//停電型ヒューズアイテム削除
					GC.C_ItemManager._ItemDellete("st03_Hughes");

					//同期音 接続完了音再生
					GC.C_AudioManager._SE_Play("kati");

					//停電型ヒューズ設置済み貼り付け
					goHughes_Img.SetActive(true);
				} 
				
				//セリフ再生
				else if( GC.C_BassStage.mintEventCount == 1 || GC.C_BassStage.mintEventCount == 2 ){
					GC.C_TalkingManager.TalkingStart( "st3_03",false ); //電気が来ていない
				}
			}

			break;

		}
	}
	IEnumerator LiverAnime(){
		uisLiver.spriteName = "stg00_bg05_zoom_liver2";
		// Waits the breaker1 clip length plus half a second before the lever snaps back, so a 1.2
		// s clip gives 1.7 s.
		yield return new WaitForSeconds( 0.5f + GC.C_AudioManager._SE_ReturnAudioLength("breaker1")  );
		GC.C_AudioManager._SE_Play( "breaker2" );
		uisLiver.spriteName = "stg00_bg05_zoom_liver1";
			BtnActController.MsButtonFlg = true;
	}
}
