/*
 * Controls the mirror. Awake sets the footer and button state for the stage, then MirrorAnime_1
 * chooses between starting a dialogue, enabling zoom on the mirror, or shaking it. The shake runs
 * through iTween and calls back into MirrorAnime with End, which spawns a fading effect, triggers
 * the footer's center button and unblocks buttons. On ordinary visits, buttons blocked in Awake
 * are released by the zoom branch or by the end of the shake.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

// bg6_Mirror
// 鏡のオブジェクト⇒クリックするとズーム可能
// 2014/xx/xx
public class bg6_Mirror : MonoBehaviour {

	[SerializeField]
	private GameObject goMirror;


	[SerializeField]
	private GameObject　goNarse;

	[SerializeField]
	private BoxCollider　MirrorBoxC;

	
	[SerializeField]
	private TweenColor Twc;	//ビル風エフェ

	void OnDestroy(){
		// Stops any running shake on the mirror before the reference is dropped.
		iTween.Stop( goMirror );
		goMirror = null;
	}

	void Awake(){
		// Stage 10 with event count 11 is the only case that stops the color tween and leaves
		// buttons as they are; every other case blocks buttons.
		if( GC.C_BassGameManager.IntNowStageNo == 10 && GC.C_BassStage.mintEventCount == 11  ){
			Twc.enabled = false;

			//Ultraボタン消す
			GC.C_BaseViewManager._Footer_Change_Ultra( string.Empty, string.Empty, string.Empty );

		} else {
			BtnActController.MsButtonFlg = false;

			//Ultraボタン消す
			GC.C_BaseViewManager._Footer_Change_Ultra( string.Empty, string.Empty, string.Empty );

		}
	}
	public void MirrorAnime_1(){
		//鏡に触れて逃げるイベント
		if( GC.C_BassGameManager.IntNowStageNo == 10 && GC.C_BassStage.mintEventCount == 10  ){
			GC.C_TalkingManager.TalkingStart( "st10_05",false );
			goNarse.SetActive(true);

		//クリア
		} else if( GC.C_BassGameManager.IntNowStageNo == 10 && 10 < GC.C_BassStage.mintEventCount ){
			BtnActController.MsButtonFlg = true;
			MirrorBoxC.enabled = true;

			GC.C_BaseViewManager._Footer_Change_Ultra( "ZoomIn", string.Empty, string.Empty );

		//その他
		} else {
			MirrorAnime( "Shake" );
		}
	}

	//==============================================
	// シェイクの動き
	//==============================================

	void MirrorAnime( string Type ){
		Hashtable Ht = new Hashtable () ;

		switch (Type) {
			case "Shake":
				GC.C_TalkingManager.TalkingStart( "st0_07",true );
				
				Ht.Add("islocal",  true);
				Ht.Add("Time", 0.8f );
				// Shake amplitude of 0.1 local units on x and y, over 0.8 s.
				Ht.Add("x", -0.1f );
				Ht.Add("y", -0.1f );
				Ht.Add("easetype", iTween.EaseType.linear );
				//完了時に呼ぶメソッド名(アルファベット順？文字列)
				Ht.Add("oncomplete","MirrorAnime");
				Ht.Add("oncompleteparams","End");
				Ht.Add("oncompletetarget", this.gameObject );
				iTween.ShakePosition( goMirror, Ht );

				break;

			case "End":
				
				iTween.Stop( goMirror );

				//生成
				GameObject ObjP = MyMethod._ObjectInstanceStartRetrun( "Effects/Efect_B", GC.C_BassGameManager.TfBasePanel7_EffcAll );
				// Adds an alpha tween to the new effect through the library helper, passing the
				// instance by ref.
				MyMethod._setTweenAlpha( ref ObjP ,string.Empty ,0.7f ,1f ,0f );
				ObjP = null;

				//Footer呼び出し
				GC.C_BaseViewManager.FooterButtonClick("Center");
				
				BtnActController.MsButtonFlg = true;

				break;
		}
		Ht = null;
	}
}
