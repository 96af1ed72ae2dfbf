/*
 * Runs the stage 1 opening. AwakeStage creates a fade and a flicker effect, hides the hint button
 * and clears the floor-move flags; StartStage hides the header panel until Awake_LogoAnimeEnd
 * shows it again. Tween keys reach GameAnimationEnd and talk events reach TakingEventStart,
 * chaining fades, talks and the help panel: Ev_02 leads to "StartEfectEnd3", then to
 * "StartEfectEnd4" and talk "st1_04". The first Floor3_View2 visit sets DiscoveryNaseFlg and
 * mintEventCount 2, which gate the bg1 touches and ZoomSwitchUpdate. C_InstObj keeps stage-wide
 * objects, and C_InstObj_Stage keeps per-view ones.
 */
using UnityEngine;

public class Stage1 : BassStage 
{
	/// <summary>
	/// Stays false until the first Floor3_View2 call; while it is false, the three bg1 touch
	/// handlers start no talk.
	/// </summary>
	private bool DiscoveryNaseFlg;

	private class ClassInstantiateObject
	{
		public GameObject goEf_Black {get; set;}
		public GameObject goEf_Chika {get; set;}
		public TweenAlpha taEf_Chika {get; set;}
		public GameObject goHintPanel {get; set;}
		public GameObject goHint_Button {get; set;}
	};
	//リソース管理用
	private ClassInstantiateObject			C_InstObj = new ClassInstantiateObject();
	
	
	//ステージレベルでのリソース管理用
	private class ClassInstantiateStageObj
	{
		public GameObject goBoogie {get; set;}
		public GameObject goSt00_Diary {get; set;}
	};
	
	/// <summary>
	/// Holds the boogie and diary objects of the current view; ViewSwitchUpdate and StageOnDestroy
	/// both pass it to _InstantiateObjectSDestroy.
	/// </summary>
	private ClassInstantiateStageObj			C_InstObj_Stage = new ClassInstantiateStageObj();
	
	
	//------------------------------
	//ゲーム終了時に行う処理
	//------------------------------
	protected override void StageOnDestroy()
	{
		//ストレージレベルで使われたものを使用済みにしておく
		MyLibrary.MyMethod._InstantiateObjectSDestroy(ref C_InstObj);
		MyLibrary.MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
		
	}
	
	protected override void AwakeStage ()
	{
		//ヒント
		GC.C_BassGameManager.IntHintMAX = 3;

		//演出用1
		GameObject goEf1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B",GC.C_BassGameManager.TfBasePanel7_EffcAll);
		MyLibrary.MyMethod._setTweenAlpha(ref goEf1,"StartEfectEnd",2,1,0);
		goEf1 = null;

		//演出用2
		GameObject goEf2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Ef_Pa_chika",GC.C_BassGameManager.TfBasePanel2_EffcPar);
		MyLibrary.MyMethod._setTweenAlpha(ref goEf2,"StartEfectEnd2",2,1,0);
		C_InstObj.goEf_Chika = goEf2;
		C_InstObj.taEf_Chika = goEf2.GetComponent<TweenAlpha>();
		// The flicker tween is disabled at creation and stays still until talk event Ev_01 enables
		// it.
		C_InstObj.taEf_Chika.enabled = false;
		goEf2 = null;

		//ヒントボタン
		C_InstObj.goHint_Button = GC.C_BassGameManager.TfBasePanel6_HedFoot.FindChild("Header/Button_Hint").gameObject;
		// Hidden until the first Floor3_View2 call shows it.
		C_InstObj.goHint_Button.SetActive(false);



		//ボディア操作禁止フラグ
		this.blFloor2Move = false;
		this.blFloor1Move = false;
		this.blFloor0Move = false;
		
		this.blFloor0OpenBoiler = false;
	}

	protected override void StartStage()
	{
		//フッター設定
		GC.C_BaseViewManager._Footer_Change(string.Empty,string.Empty,string.Empty);
		
		//フロア番号、セット
		GC.C_BaseViewManager.setFloorViewNo(3,1);

		// The header and footer panel stays hidden from here until Awake_LogoAnimeEnd activates it
		// again.
		GC.C_BassGameManager.TfBasePanel6_HedFoot.gameObject.SetActive(false);

	}
	
	//ステージ2アイテム取得時、日記を消す
	protected override void Item_DiaryGet()
	{
		// The null check plus clearing the field after Destroy makes a second call do nothing.
		if( C_InstObj_Stage.goSt00_Diary != null )
		{
			Object.Destroy(C_InstObj_Stage.goSt00_Diary);
			C_InstObj_Stage.goSt00_Diary = null;
		}

	}
	
	//小アニメーション処理が終了した時
	protected override void GameAnimationEnd(string AnimeType)
	{
		switch(AnimeType)
		{
			//エフェクト１収束
			case "StartEfectEnd":

				// Button input is enabled here, turned off again by Ev_01 and back on in
				// HintCloas.
				BtnActController.MsButtonFlg = true;
				GC.C_TalkingManager.TalkingStart("st1_01",false);
				
				break;
			//エフェクト２収束
			case "StartEfectEnd2":

				//ロゴ表示
				MyLibrary.MyMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St"+GC.C_BassGameManager.IntNowStageNo.ToString(), GC.C_BassGameManager.TfBasePanel7_EffcAll);

				break;

			//エフェクト２収束
			case "StartEfectEnd3":
				
				// A second fade whose key "StartEfectEnd4" leads on to talk "st1_04", after the
				// view is set back with setFloorViewNo(3,1) and the character is shown.
				GameObject goEf1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B",GC.C_BassGameManager.TfBasePanel7_EffcAll);
				MyLibrary.MyMethod._setTweenAlpha(ref goEf1,"StartEfectEnd4",2,1,0);
				goEf1 = null;

				GC.C_BaseViewManager.setFloorViewNo(3,1);

				StopMove();
				GC.C_TalkingManager.CharaView(true,"Stand_01","Ft_01");

				break;
				
			//エフェクト３収束（１秒後くらいに。）
			case "StartEfectEnd4":
				GC.C_TalkingManager.TalkingStart("st1_04",false);
				break;

			// Two steps: "HintView_1" starts a black effect keyed "HintView_2", and that key
			// instantiates the help prefab.
			case "HintView_1":
				InstanceBlackEffectStart("HintView_2",1f,1f,0f);
				break;
				
			case "HintView_2":
				MyLibrary.MyMethod._ObjectInstanceStart("Prefabs/Help",GC.C_BassGameManager.TfBasePanel7_EffcAll);
				break;

		}
	}
	
	//Awakeで呼ばれるロゴアニメ終了時
	protected override void Awake_LogoAnimeEnd()
	{
		GC.C_BassGameManager.TfBasePanel6_HedFoot.gameObject.SetActive(true);

		GC.C_BaseViewManager._Footer_Change("ViewMove",string.Empty,string.Empty);
		
		GC.C_BaseViewManager.C_InstObj.goArrowLeft.SetActive(false);
		// The value 1 makes ZoomSwitchUpdate lock view movement and show only the right arrow;
		// Floor3_View2 later moves it to 2, which ends that.
		mintEventCount = 1;
	}

	//======================================
	//　イベント起動
	//======================================
	protected override void TakingEventStart(string EventType)
	{
		switch(EventType)		
		{

			case "Ev_01":

				BtnActController.MsButtonFlg = false;

				C_InstObj.taEf_Chika.enabled = true;
				break;
			//見つけた時
			case "Ev_02":
				
				StopMove();
				
				// goEf is declared in this case but scoped to the whole switch block, so Ev_03
				// assigns the same variable; wrapping this case in braces would stop Ev_03
				// compiling.
				GameObject goEf = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B",GC.C_BassGameManager.TfBasePanel7_EffcAll);
				MyLibrary.MyMethod._setTweenAlpha(ref goEf,"StartEfectEnd3",2,0,1);
				goEf = null;
				
				break;
			//カメラ発見後、コンセント見つけた時とか
			case "Ev_03":
				
				StopMove();
				
				goEf = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B",GC.C_BassGameManager.TfBasePanel7_EffcAll);
				MyLibrary.MyMethod._setTweenAlpha(ref goEf,"StartClear",2,0,1);
				goEf = null;

				break;
				
			//ヒントを２に切り替える
			case "Ev_04":
							
				GC.C_BassGameManager.IntHintNo = 2;
				break;
				
			case "Ev_05":
				StopMove();
			
				//ヒントウィンドウのオン
				C_InstObj.goHintPanel = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/Help",GC.C_BassGameManager.TfBasePanel7_EffcAll);
				
				//ヒント閉じる処理をここに登録
				C_InstObj.goHintPanel.GetComponent<GameButtonManager>().TargetType = GameButtonManager.enumTargetType.GameMainPanel;
				C_InstObj.goHintPanel.GetComponent<GameButtonManager>().functionName = "HintCloas";
				
				break;
				
		}
	}
	
	/// <summary>
	/// Needs goHintPanel set by Ev_05. It clears the field after starting the reverse scale tween,
	/// so a second call without another Ev_05 would throw a NullReferenceException. The panel
	/// object is not destroyed here.
	/// </summary>
	public void HintCloas()
	{
		C_InstObj.goHintPanel.GetComponent<TweenScale>().PlayReverse();
		
		C_InstObj.goHintPanel = null;
		
		GC.C_AudioManager._SE_Play("button");
		BtnActController.MsButtonFlg = true;
		
		GC.C_BaseViewManager._Footer_Change("ViewMove",string.Empty,string.Empty);
		
		GC.C_BassGameManager.boTalkFlg = false;
	}

	//ブギー処理タッチ↓
	protected override void BoogieTouch(string BoogieType)
	{
		switch(BoogieType)
		{
			case "bg4_BoogieS":
				GC.C_TalkingManager.TalkingStart("st1_03",false);
				break;
		}
	}
	
	protected override void bg1_Concent()
	{
		if(DiscoveryNaseFlg)
		{
			GC.C_TalkingManager.TalkingStart("st0_01",false);
		}
	}
	
	protected override void bg1_Curtain()
	{
		if(DiscoveryNaseFlg)
		{
			GC.C_TalkingManager.TalkingStart("st0_02",false);
		}
	}
	
	protected override void bg1_Sheet()
	{
		if(DiscoveryNaseFlg)
		{
			GC.C_TalkingManager.TalkingStart("st0_03",false);
		}
	}
	
	// ビューの移り変わり処理
	protected override void ViewSwitchUpdate()
	{	
		//セリフ無効　
		GC.C_BassGameManager.boTalkFlg = false;
		
		MyLibrary.MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
	}
	
	// ズーム切り替わり後
	protected override void ZoomSwitchUpdate()
	{	
		Debug.Log("ZoomEnd");
		// Within this class the count is 1 only from Awake_LogoAnimeEnd until the first
		// Floor3_View2 call sets it to 2.
		if( mintEventCount == 1 )
		{
			GC.C_BaseViewManager._blViewMoveFlg = false;
			GC.C_BaseViewManager.C_InstObj.goArrowLeft.SetActive(false);
			GC.C_BaseViewManager.C_InstObj.goArrowRight.SetActive(true);
		}
	}
	
	protected override void bg1_Door()
	{
		
	}
	
	//======================================
	//　指定フロアタッチ時の処理（ビューphpで設置したボタン）
	//　クリックイベント名をＣｓ上で記載しＣｓに処理を記載すること
	//　例）その１
	//		phpファイル「button_circle,posX,posY,スクリプト名,1(スプライト番号),1(フロア番号),1（ビュー番号）」
	//		cs.ファイル「void bg5_Breaker(){行いたい処理}」
	//　	実例は0.st_Bass/Assets/Scripts/Stage1参照
	//======================================
	
	
	protected override void  Floor3_View0 ()
	{
		//ブギー発動のチェック
		GC.C_AudioManager._SE_SetData("tamuro",false,1f,true);
		GC.C_AudioManager._SE_Play("tamuro");
		
		GC.C_BassGameManager.boTalkFlg = true;
		
		// Stored in the per-view holder, so the boogie goes to _InstantiateObjectSDestroy on the
		// next view switch.
		C_InstObj_Stage.goBoogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_bg4_BoogieS",GC.C_BassGameManager.TfBasePanel2_EffcPar);
	}
	
	protected override void  Floor3_View1 ()
	{
		//日記表示
		if( GC.C_BassGameManager.bl_Diary_ViewFlg )
		{
			GC.C_AudioManager._SE_SetData("tuika",false,1f,false);

			C_InstObj_Stage.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage01/st1_Diary",GC.C_BassGameManager.TfBasePanel1_Vies);
		}
	}
	
	//カメラの視野前で　会話「なんだ????　何にもないな」「.....ん.....あっ！」
	protected override void  Floor3_View2 ()
	{
		
		// The flag makes the discovery one-shot; it also protects goHint_Button, which is nulled
		// below and would otherwise be used again.
		if(!DiscoveryNaseFlg)
		{
			DiscoveryNaseFlg = true;
			mintEventCount = 2;
			GC.C_BaseViewManager._blViewMoveFlg = true;
			//ヒントを表示
			C_InstObj.goHint_Button.SetActive(true);
			C_InstObj.goHint_Button = null;
			GC.C_BaseViewManager.C_InstObj.goArrowLeft.SetActive(true);
			GC.C_TalkingManager.TalkingStart("st1_02",false);
		}
		
	}
}
