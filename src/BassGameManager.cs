/*
 * Sets up a stage when the scene loads: it registers itself in GC, reads the stage number, sets
 * the diary flag and door key count, and adds the stage-specific component. Game-over runs in two
 * calls: BloodEfect_GameOver shakes the view and spawns the blood effect, then GameOver tears down
 * the managers. A second GameOver call removes the blood and re-enables taps. The talk flag swaps
 * the hint button sprite and is shared with the item zoom.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Bass game manager.
/// </summary>
public class BassGameManager : BassVariable {
	public GameObject goHintButton;
	public UISprite uisHintButton;

	private bool _BoogieViswFlg;

	private bool _boTalkFlg;
	private bool InitFlg;

	private GameObject goBlood;

	public bool BoogieViswFlg {
		set{
			if( value ) {
				// Set before storing the new value: the boTalkFlg setter ignores writes while
				// BoogieViswFlg is true, so this order lets the talk flag still take effect.
				boTalkFlg = true;
			}
			_BoogieViswFlg = value;
		}
		get{
			return _BoogieViswFlg;
		}
	}

	public bool boTalkFlg {
		set{
			// Writes are dropped while BoogieViswFlg is set or an item zoom is open; the sprite
			// changes only when the value actually changes.
			if( !BoogieViswFlg ) {
				if( !GC.C_ItemManager.blPlayZoomFlg ){
					if( _boTalkFlg != value ) {
						_boTalkFlg = value;
						if(_boTalkFlg) {
							uisHintButton.spriteName = "button_hint2";
						} else {
							uisHintButton.spriteName = "button_hint1";
						}
					}
				}
			}
		}
		get{
			return _boTalkFlg;
		}
	}
	
	/// <summary>
	/// Tears down the stage, view, talking and item managers in turn, then frees unused assets.
	/// </summary>
	private void OnDestroy(){
		iTween.Stop();
        GC.C_BassStage.Bass_StageOnDestroy();
        GC.C_BaseViewManager.BaseViewManagerOnDestroy();
        GC.C_TalkingManager.TalkingManagerOnDestroy();
		GC.C_ItemManager.ItemManagerOnDestroy();
        Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
		AdsManager.Instance.ImobileIconVIewSetting(false);

		AppMainManager.Instance.OpSkipFlg = false;

		//タップゲージを封印
		BtnActController.MsButtonFlg=false;
		// Registered in GC so the other managers' Awake and Start code can reach this instance.
		GC.C_BassGameManager = this;

		//タップゲージを解放
		BtnActController.MsButtonFlg=true;

		IntNowStageNo = GC.C_GameDataManager._IntReturnNowStageNo;
		IntHintNo = 3;

		if (GC.C_GameDataManager.GameOneClear == true) {
            // Once the game has been cleared, the character for the previous stage index in the
            // "Gallery" data decides the diary flag; '0' turns it on.
            if (GC.C_GameDataManager._ReturnGameOnlyData("Gallery", (IntNowStageNo - 1)) == '0') {
                bl_Diary_ViewFlg = true;
            } else {
                bl_Diary_ViewFlg = false;
            }
		} else {
			bl_Diary_ViewFlg = false;
		}

		// Stages 4 to 10 set the door key count (stages 4 and 5 use 0, stage 10 uses 5); any other
		// stage leaves it as it was.
		switch (IntNowStageNo){
		case 4:
			MyLibrary.MyDataType._intDoorKeyNum = 0;
			break;
		case 5:
			MyLibrary.MyDataType._intDoorKeyNum = 0;
			break;
		case 6:
			MyLibrary.MyDataType._intDoorKeyNum = 1;
			break;
		case 7:
			MyLibrary.MyDataType._intDoorKeyNum = 2;
			break;
		case 8:
			MyLibrary.MyDataType._intDoorKeyNum = 3;
			break;
		case 9:
			MyLibrary.MyDataType._intDoorKeyNum = 4;
			break;
		case 10:
			MyLibrary.MyDataType._intDoorKeyNum = 5;
			break;
		}
		
		// Adds the component named "Stage" plus the number, so stage 6 adds "Stage6".
		AwakeLoad();
	}
	
	/// <summary>
	/// Awakes the load.
	/// </summary>
	void AwakeLoad (){
		/// プレイしているステージに合わせて、別々のStageごとの初期化処理をいれ直します
		gameObject.AddComponent("Stage"+IntNowStageNo.ToString());
	}

	/// <summary>
	/// ステージクリアー時に呼ばれる
	/// </summary>
	public void StageClear () {
		// The fade tween on the spawned effect is turned off so the effect stays on screen.
		GameObject StageBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B", GC.C_BassGameManager.TfBasePanel7_EffcAll);
		StageBg.GetComponent<TweenAlpha>().enabled = false;
		StageBg = null;

		//サウンドストップ メモリー開放処理を入れて行く
		GC.C_AudioManager._Audio_StopALL();
		
		// Writes '1' for this stage under "StageData" before the clear scene loads.
		GC.C_GameDataManager._SAVEGameDate("StageData", IntNowStageNo,'1');//ステージクリアー情報をセーブ

		AppMainManager.AppLoadScene("Scene_StageClear");
    }

	/// <summary>
	/// ゲームオーバー時に呼ばれる
	/// </summary>
	public void GameOver () {
		// On the first call InitFlg is false, so the teardown and game-over background run once;
		// later calls take the else branch.
		if( !InitFlg ){
			InitFlg = true;
			//ここでbasemanager情報をdestroy
			if( null != TfBasePanel1_Vies.GetComponent<iTween>() ){
				iTween.Stop( TfBasePanel1_Vies.gameObject );
				Destroy( TfBasePanel1_Vies.GetComponent<iTween>() );
			}
			iTween.Stop();
		    GC.C_BassStage.Bass_StageOnDestroy();
		    GC.C_BaseViewManager.BaseViewManagerOnDestroy();
		    GC.C_TalkingManager.TalkingManagerOnDestroy();
		    Resources.UnloadUnusedAssets();
	
			GC.C_AudioManager._BGM_Play("gameover");
			MyLibrary.MyMethod._ObjectInstanceStart("Effects/GameOverBg", TfBasePanel7_EffcAll);
		} else {
			// Removes the blood effect spawned by BloodEfect_GameOver and turns taps back on.
			Destroy( goBlood );
			goBlood = null;
			BtnActController.MsButtonFlg=true;
		}
	}

	/// <summary>
	/// Blood efect_ game over.
	/// </summary>
	public void BloodEfect_GameOver() {
		//サウンドストップ メモリー開放処理を入れて行く
		GC.C_BassStage.StopMove();
		GC.C_AudioManager._Audio_DestroyALL();

		GC.C_AudioManager._SE_SetData("zan",false,1f,false);
		GC.C_AudioManager._SE_SetData("button",false,1f,false);
		GC.C_AudioManager._BGM_SetData("gameover",false,1f,false);

		//ゲームオーバー X,Y座標固定になるので、iTweenv揺れるアクションを起させる
		Hashtable GameHash = new Hashtable();
		GameHash.Add("x", 0.02f);
		GameHash.Add("y", 0.01f);
		// Shakes the view panel by 0.02 on x and 0.01 on y.
		iTween.ShakePosition( TfBasePanel1_Vies.gameObject, GameHash );
		GameHash = null;
		// Kept in goBlood so a later GameOver call can destroy it.
		goBlood = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Bloods", TfBasePanel7_EffcAll);
		GC.C_AudioManager._SE_Play("zan");
	}

	/// <summary>
	/// Hints the view.
	/// </summary>
	public void HintView() {
		if( !boTalkFlg ){
			GC.C_AudioManager._SE_Play("button");
			GC.C_TalkingManager.TalkingStart("Hint_" + IntHintNo);
			// Shown only when no talk is running. Hint numbers cycle: with IntHintMAX 5, the
			// sequence starting from 3 is 3, 4, 5, 1.
			IntHintNo = IntHintNo < IntHintMAX? IntHintNo +=1: 1;
		}
	}
}
