/*
 * Runs another puzzle stage through BassStage overrides, chaining talk events, animation-end names
 * and coroutines into two sequences. In the duct sequence, talk events Ev_02 and Ev_03 set the
 * inherited mintEventCount to 5 and 6. The nurse animation end then runs IE_DaktFutaHazusu or
 * dismisses the nurse, and the Dakuto animation names lead through two black effects to floor 0
 * with the boiler marked open. In the steam sequence, SteamAnimeStart and successive SteamAnime
 * calls flip one TweenAlpha back and forth, drop the key on the second call and restore input on
 * the sixth. View switches destroy the stage holder, so the floor view methods re-place the key,
 * memo and diary from item and flag state.
 */
using UnityEngine;
using MyLibrary;
using System.Collections;
using System.Collections.Generic;

public class Stage7 : BassStage
{
	//============================================
	//	■Stageの各パラメーターに使う専用オブジェクトの設定
	private bool bg12_Key_ViewFlg;		//bg12でキー出現してるか
	
	/// <summary>
	/// SteamAnimeStart sets it to 1; SteamAnime tweens and increments it while it is below 6, then
	/// cleans up.
	/// </summary>
	private int SteamCount;		//スチーム作動回数
	
	
	//==================================================================================================================================
	//
	// private クラス
	//
	//==================================================================================================================================
	private class ClassInstantiateObjectEf
	{
		//スタート
		public GameObject goEf_Black{set;get;}

	}
	/// <summary>
	/// Everything here is destroyed on each view switch, including a running steam object and its
	/// cached TweenAlpha.
	/// </summary>
	private class ClassInstantiateStageObj
	{
		public GameObject goKey{set;get;}
		public GameObject gomemo{set;get;}
		public GameObject gobg10_nurse{set;get;}			//看護婦
		public GameObject gobg12_Steam{set;get;}			//蒸気
		public TweenAlpha Twabg12_Steam{set;get;}			//蒸気
		public GameObject goSt00_Diary{set;get;}
	}
	/// <summary>
	/// Has no members; this stage spawns nothing into the zoom holder.
	/// </summary>
	private class ClassInstantiateStageZoomObj
	{
	}
	//=================================================================
	// クラスインスタンス
	//=================================================================
	private ClassInstantiateObjectEf	C_InstObj_Ef	= new ClassInstantiateObjectEf();	//エフェクト生成クラスインスタンス
	private ClassInstantiateStageObj	C_InstObj_Stage = new ClassInstantiateStageObj();	//■詳細設定１生成クラスインスタンス
	private ClassInstantiateStageZoomObj	C_InstObj_Zoom	= new ClassInstantiateStageZoomObj();	//■詳細設定１生成クラスインスタンス

	//=================================================================
	//=================================================================
	protected override void StageOnDestroy()
	{
		// Destroys the objects held by the three holders when the stage is torn down.
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateObjectEf>(ref C_InstObj_Ef	);
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>(ref C_InstObj_Stage);
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageZoomObj>(ref C_InstObj_Zoom);
	}
	// ルームマネージャーの初期化
	// ゲームの起動前に一回だけ呼ばれます。
	// ゲームの全体設しております。
	protected override void AwakeStage()
	{
		//ヒント設定
		GC.C_BassGameManager.IntHintMAX	= 3;		//最大ヒント数
		blFloor2Move = true;			//2階床移動可能か
		blFloor1Move = true;			//1階床移動可能か
		blFloor0Move = true;			//地下床移動可能か

		blFloor0OpenBoiler = false;		//ボイラー状態(false.閉まってる、true.あいてる)
		blFloor0SwitchFlg = true;		//地下のOpenStateBoiler()
	}

	//親パネルの初期化(視点移動とか表示(基本カメラ)したくない時に使う)
	protected override void StartStage()
	{
		//アイテムの設定
		Item_StartSetClass();
		
		//フッター(ビューの切り替え)
		GC.C_BaseViewManager._Footer_Change("","","");
		GC.C_BaseViewManager.setFloorViewNo( 1 , 2 );		// 階数の引数は、 0,1,2 2階スタートなら、"2, 2",	1階スタートなら、"1, 1"

		
		
		
		//---------- ＳＥ読み込み
		
		GC.C_AudioManager._SE_SetData( "tuuki1"		, true 	, 1.0f , false);	//SE読み込み
		// tuuki2 plays when the duct moves and is stopped when its animation ends; tuuki1 is
		// played by IE_DaktFutaHazusu.
		GC.C_AudioManager._SE_SetData( "tuuki2"		, true 	, 1.0f , true);	//SE読み込み
		
		//演出描画
		MyLibrary.MyMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo.ToString() , GC.C_BassGameManager.TfBasePanel7_EffcAll );
	}
		//==============================================
		//==============================================
		//=============================================
		//【ステージ】アイテム漏れてた時に、全てのアイテムを見てもらう処理
	protected override void Item_DiaryGet()	//基本かここ移さなくてもいいかもしれません。　ただ、絶対に遅れない場合は入れておいてもいい。極限にアイテムゲット時に非表示
	{
		// The diary lives in the stage holder because Floor2_View4 spawns it on the normal view;
		// the null check covers visits where bl_Diary_ViewFlg was off.
		if(null != C_InstObj_Stage.goSt00_Diary)
		{
			Object.Destroy(C_InstObj_Stage.goSt00_Diary);
			C_InstObj_Stage.goSt00_Diary = null;	
		}
	}
	//---------- 各ステージ用
	//---------- 各ステージ用
	//アイテム種類数取得＆アイテムデータの初期化　このClassはインスペクター画面でgoタグをセットか
	private void Item_StartSetClass()
	{
		// Three slots are allocated; the post-incremented index puts the memo in slot 0 and the
		// key in slot 1, leaving slot 2 default-constructed.
		GC.C_ItemManager.ITEM_COUNT_MAX = 3;
			ClassItemSetting[] goChoiseTag = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
			for(int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++){ goChoiseTag[i] = new ClassItemSetting(); }
			int goChoiseTagNo = 0;
		// アイテム(ゲット表示)の設定
			Set_ClassItemSetting_Data( ref goChoiseTag[goChoiseTagNo++] , "st07_Memo" , "GameMain/ItemZoom/ItemZoom_st07_Memo" , "GameMain/ItemIcon/IconItem_st07_Memo" , "st7_01" );	//紙
			Set_ClassItemSetting_Data( ref goChoiseTag[goChoiseTagNo++] , "st00_Key" , "GameMain/ItemZoom/ItemZoom_st00_Key" , "GameMain/ItemIcon/IconItem_st00_Key" , "st7_05" );	//キー

		

		GC.C_ItemManager.SetItemClass( goChoiseTag );
		goChoiseTag = null;
	}



	protected override void Awake_LogoAnimeEnd()
	{
		GC.C_BaseViewManager._Footer_Change("ViewMove","","");
	}

	//============================================
	//アイテムを取った時の処理
	protected override void Item_GetItemZoomStart( string ItemName )
	{
		 // Each pickup starts its talk, then opens the zoom with the string Item_ItemGet and the
		 // item id, matching the override below.
		 switch( ItemName )
		{
			// 紙だったら
			case "st07_Memo":
				GC.C_TalkingManager.TalkingStart("st7_01" , true );
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st07_Memo" , MyDataType.ITEM_ICON_ZOOM_DEPTH , "Item_ItemGet" , ItemName );
				break;
			// キーだったら
			case "st00_Key":
				GC.C_TalkingManager.TalkingStart("st7_05" , true );
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st00_Key" , MyDataType.ITEM_ICON_ZOOM_DEPTH , "Item_ItemGet" , ItemName );
				break;


		}
	}
	//領域内にクリックしたとき、持っていたアイテムを保持するかどうか。
	protected override void Item_ItemGet( string ItemName )
	{
		// On a failed BaseItemGet the zoom stays open; on success the placed memo or key is
		// destroyed, and owning the item stops Floor1_View3 and Floor0_View1 from placing it
		// again.
		bool bl = GC.C_ItemManager.BaseItemGet( ItemName );
		if( !bl){ return ;}		//ゲットできなかった時はリターン
		GC.C_ItemManager.BaseZoomEnd("Solo");
		switch( ItemName )
		{
			case "st07_Memo":
				Object.Destroy( C_InstObj_Stage.gomemo );
				break;
			case "st00_Key":
				Object.Destroy( C_InstObj_Stage.goKey );
				break;
		}

	}

	//============================================
	//============================================

		
	//============================================
	//オブジェクト当たり判定のメソッド
	protected override void ObjTouchEvent( string TouchObjName )
	{
		switch( TouchObjName )
		{
			default: return;
		}
	}
	//============================================
	//============================================

	//============================================
	//ブギー全般
	protected override void BoogieTouch( string BoogieType )
	{
		switch( BoogieType )
		{
		}
	}
	//============================================
	//============================================


	protected override void GameAnimationEnd( string AnimeType )
	{
		switch( AnimeType )
		{																													// ここからワープ
				case "st7_bg10_Nurse":
				Debug.Log("st7_bg10_Nurse = " + mintEventCount);
					// At count 5, set by Ev_02, the nurse animation end starts the lid coroutine.
					// At count 6, set by Ev_03 after the reverse fade, the count moves to 7, input
					// is blocked, the nurse is removed and the DaktFuta child of the background
					// gets DoNotUseflags.
					if( mintEventCount == 5 ){StartCoroutine("IE_DaktFutaHazusu");}
					else if( mintEventCount == 6 ){mintEventCount = 7; BtnActController.MsButtonFlg = false; GC.C_BassGameManager.boTalkFlg = true; Object.Destroy( C_InstObj_Stage.gobg10_nurse );  C_InstObj_Stage.gobg10_nurse = null;C_InstObj_View.goBgObj.transform.FindChild("DaktFuta").GetComponent<GameButtonManager>().DoNotUseflags = true;}
					break;							
				// The duct move stops movement and starts tuuki2, which DakutoAnimeEnd stops
				// explicitly.
				case "DakutoMove":						StopMove(); GC.C_AudioManager._SE_Play("tuuki2" ); 	break;
				// Each black effect is named after a later case here. DakutoMoveEnd_Ef ends the
				// zoom, marks the boiler open, moves to floor 0 view 1, shows the character and
				// clears the footer. DakutoMoveEnd then loads unlock1 and starts talk st7_04.
				case "DakutoAnimeEnd":					InstanceBlackEffectStart("DakutoMoveEnd_Ef"	, 0.8f	); GC.C_AudioManager._SE_Stop("tuuki2"	);		break;
				case "DakutoMoveEnd_Ef":				GC.C_ItemManager.BaseZoomEnd("Solo"); GC.C_BassStage.blFloor0OpenBoiler = true; GC.C_BaseViewManager.setFloorViewNo( 0 , 1 );	GC.C_TalkingManager.CharaView( true , "Stand_01" , "Ft_01" );GC.C_BaseViewManager._Footer_Change("","","");InstanceBlackEffectStart("DakutoMoveEnd"	, 1.0f	, 1.0f , 0.0f	);		break;
				case "DakutoMoveEnd":					GC.C_AudioManager._SE_SetData( "unlock1"		, false 	, 1.0f , false);	GC.C_TalkingManager.TalkingStart("st7_04" , false );		break;
				// Ev_05 passes this name to WaitTimeEvent, with the unlock1 clip length as the
				// delay.
				case "OpenLock_Boire":					GC.C_TalkingManager.TalkingStart("st7_04_1" , false );					break;
				// Loads the coin SE that SteamAnime plays when the key drops, then starts the
				// steam; each bg12_SteamAnimeEnd advances it one step.
				case "bg12_SteamAnime":					GC.C_AudioManager._SE_SetData( "coin"		, false 	, 1.0f , false); SteamAnimeStart();			break;
				case "bg12_SteamAnimeEnd":				SteamAnime();			break;
		}	
	}
	//============================================
	//エフェクトスタート
	protected override void TakingEventStart( string EventType )
	{
		switch( EventType )		//エフェクトの名前判定
		{
			case "Ev_01":	StopMove();						InstanceBlackEffectStart( "StartClear" , 2.0f );										break;
			// Ev_02 and Ev_03 set the counts 5 and 6 that GameAnimationEnd reads when the nurse
			// animation finishes; Ev_03 fades the spawned nurse by playing its TweenAlpha in
			// reverse.
			case "Ev_02":	StopMove();mintEventCount = 5;C_InstObj_Stage.gobg10_nurse = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_bg10_Nurse"		, GC.C_BassGameManager.TfBasePanel1_Vies );		break;
			case "Ev_03":	StopMove();mintEventCount = 6;C_InstObj_Stage.gobg10_nurse.GetComponent<TweenAlpha>().PlayReverse();		break;
			case "Ev_05":	StopMove();GC.C_AudioManager._SE_Play("unlock1" );    WaitTimeEvent("OpenLock_Boire" , GC.C_AudioManager._SE_ReturnAudioLength("unlock1") );		break;
		}
	}
		//============================================
	//ルーム内でオブジェクトに触ったとき
	protected override void bg8_Door( string Type )
	{
		switch( Type )
		{																							//ZoomObjectで最初に設定したやつ。
			case "OpenRock":																		// オブジェクトの名前判定
				GC.C_TalkingManager.TalkingStart("st7_06" , false );						
				break;
			default: return;
		}
	}
	//============================================
	private IEnumerator IE_DaktFutaHazusu()
	{
		GC.C_AudioManager._SE_Play("tuuki1" );
		// The 0.7-second wait sits between tuuki1 starting and the DaktFuta_Toru object event, so
		// the sound leads the change.
		yield return new WaitForSeconds(0.7f);
		BgEvent._Bass_ObjectEvent( "DaktFuta_Toru");
		GC.C_TalkingManager.TalkingStart("st7_03" , false );
	}
	//============================================

	//============================================
	//■蒸気を作動
	private void SteamAnimeStart()
	{
		GC.C_AudioManager._SE_Play("steam"	);
		//スタートカウント数引き上げ
		SteamCount = 1;
		// SteamCount starts at 1, so the first SteamAnime call is odd and plays in reverse; the
		// TweenAlpha is cached because SteamAnime drives it on every step.
		C_InstObj_Stage.gobg12_Steam = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_bg12_Steam"	, GC.C_BassGameManager.TfBasePanel1_Vies );
		C_InstObj_Stage.Twabg12_Steam = C_InstObj_Stage.gobg12_Steam.GetComponent<TweenAlpha>();
	}
	//============================================
	private void SteamAnime()
	{
		// Trace: counts 1, 3 and 5 play in reverse and 2 and 4 play forward. The key drops at 2
		// unless bg12_Key_ViewFlg is already set, and the call after the count reaches 6 cleans up
		// instead.
		if(SteamCount < 6)			//やめるカウント
		{
		if(SteamCount%2 == 0){
				C_InstObj_Stage.Twabg12_Steam.PlayForward();
			}else{
				C_InstObj_Stage.Twabg12_Steam.PlayReverse();
			}
			//2の段階でキー出現。ただしバック操作を考慮
			if( SteamCount == 2 && !bg12_Key_ViewFlg ) 
			{
				GC.C_AudioManager._SE_Play("coin"	);	//SE再生
				bg12_Key_ViewFlg = true;	//存在フラグ出現
				C_InstObj_Stage.goKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_bg12_Key"	, GC.C_BassGameManager.TfBasePanel1_Vies );
				C_InstObj_Stage.goKey.GetComponent<TweenPosition>().enabled = true;
			}
			SteamCount++;
		}else{
			// Cleanup restores the footer type held in _stNawFooterType and drops the tween
			// reference before destroying its object. It then stops the steam SE and gives back
			// talk and button control.
			GC.C_BaseViewManager._Footer_Change( GC.C_BaseViewManager._stNawFooterType , "","");		//ナビのフッターに戻します
			C_InstObj_Stage.Twabg12_Steam = null;
			Object.Destroy( C_InstObj_Stage.gobg12_Steam );
			C_InstObj_Stage.gobg12_Steam = null;
			GC.C_AudioManager._SE_Stop("steam"	);
			GC.C_BassGameManager.boTalkFlg = false;											//会話フラグを切る
			BtnActController.MsButtonFlg = true;											//ボタン操作を戻す
		}
	}
	//============================================
	//============================================
	//============================================
	//============================================
	//視点切り替え
	protected override void ViewSwitchUpdate()
	{	// 視点移動させてあげます
			GC.C_BassGameManager.boTalkFlg = false;		//会話フラグを切る
		//共通
			iTween.Stop();	//オブジェクト生成が重なった時に実行してから消えてたのを空の状態で実行する。とりあえず、危険を防ぐためにオブジェクト系は全部キルしてます。
			// Every view change stops iTween and destroys the stage holder, including any steam in
			// progress and the placed key, memo, nurse and diary.
			MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>( ref C_InstObj_Stage );
			GC.C_BaseViewManager._Footer_Change("ViewMove","","");
	}
	//============================================
	//拡大切り替え
	protected override void ZoomSwitchUpdate()
	{
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageZoomObj>( ref C_InstObj_Zoom );
	}
	//============================================

	//============================================
	//拡大ビューのメソッド(.基本ビューで決定した名前でやり取り)
	protected override void bg10_ZoomDuct( string Type )
	{																													
		switch( Type )
		{																												//ZoomObjectで最初に設定したやつ。
			case "DaktFuta":																							// オブジェクトの名前判定
					BgEvent._Bass_ObjectActive(false,4);	//蓋取れた状態で表示だめ
					StopMove();
					GC.C_TalkingManager.TalkingStart("st7_02" , false );	
				break;
			case "Zoom":
				// Entering the duct zoom blocks buttons, marks talk as active and switches to the
				// NotButton footer.
				BtnActController.MsButtonFlg = false; GC.C_BassGameManager.boTalkFlg = true;GC.C_BaseViewManager._Footer_Change("NotButton","","");
				break;
		}
	}
	//============================================

	//============================================
	//各フロア各ビュー
	//============================================
	protected override void Floor2_View4()
	{
		// The diary appears on this view while bl_Diary_ViewFlg is set; Item_DiaryGet removes it.
		if( GC.C_BassGameManager.bl_Diary_ViewFlg )		
		{
			GC.C_AudioManager._SE_SetData( "tuika" 		, false 	, 1.0f , false);	//SE読み込み	
			C_InstObj_Stage.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_Diary"	, GC.C_BassGameManager.TfBasePanel1_Vies );	
		}
	}
	//２階左(１－３)
	protected override void Floor1_View3()
	{
		// The memo is re-placed on each visit until it is picked up.
		if( !GC.C_ItemManager._ItemGetFlgReturn( "st07_Memo" ) )
		{
			C_InstObj_Stage.gomemo = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_bg9_memo"	, GC.C_BassGameManager.TfBasePanel1_Vies );	
		}
	}
	
	protected override void Floor0_View1()
	{
			// valve and steam are loaded on entering this view; steam is played and stopped by the
			// steam sequence.
			GC.C_AudioManager._SE_SetData( "valve" 		, false 	, 1.0f , false);	//SE読み込み
			GC.C_AudioManager._SE_SetData( "steam"		, false 	, 1.0f , false);	//SE読み込み
			//蒸気でキーが出現済みでまだ取っていない時に置く
			if(bg12_Key_ViewFlg && !GC.C_ItemManager._ItemGetFlgReturn( "st00_Key" ) )
			{
				// Both checks are needed because a view switch destroyed the key the steam
				// dropped; this copy does not enable the TweenPosition that SteamAnime turns on.
				C_InstObj_Stage.goKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage07/st7_bg12_Key"	, GC.C_BassGameManager.TfBasePanel1_Vies );
			}
	}
}
