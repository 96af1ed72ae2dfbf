/*
 * Runs one puzzle stage as a set of overrides that BassStage calls on view changes, zooms, item
 * pickups, talk events and animation ends. The inherited mintEventCount drives the story: picking
 * up the coin sets it to 1, and handing the selected coin to the boogie sets it to 2 once the flee
 * is triggered. Returning to floor 2 with the key after that sets it to 3. Spawned objects live in
 * three holder classes; view switches destroy the stage holder and zoom switches destroy the zoom
 * holder, so each view and zoom method rebuilds what it needs from item and event state. A
 * 20-second coroutine started by talk event Ev_02 can interrupt the player at floor 2 view 3.
 */
using UnityEngine;
using MyLibrary;
using System.Collections;
using System.Collections.Generic;

public class Stage6 : BassStage
{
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
	/// Objects placed on the normal view; ViewSwitchUpdate and the end of the bg5_BoogieNigeru
	/// animation destroy this whole set.
	/// </summary>
	private class ClassInstantiateStageObj
	{
		public GameObject goCoin{set;get;}
		public GameObject gobg5Boogie{set;get;}
	}
	/// <summary>
	/// Objects shown inside the desk zoom; ZoomSwitchUpdate destroys them, so bg5_ZoomDesk
	/// recreates the safe and key on each Zoom.
	/// </summary>
	private class ClassInstantiateStageZoomObj
	{
		public GameObject goKInko2{set;get;}
		public GameObject goKey{set;get;}
		public GameObject goSt00_Diary{set;get;}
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
		// Destroys the objects held in all three holders when the stage is torn down.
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
		
		//演出描画
		MyLibrary.MyMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo.ToString() , GC.C_BassGameManager.TfBasePanel7_EffcAll );
		//---------- ＳＥ読み込み
		GC.C_AudioManager._SE_SetData( "coin" 		, true , 1.0f , false);	//SE読み込み
		// Together with coin, these are preloaded at stage start; coin is played in IE_WaitEvent
		// and kinko when the safe opens in bg5_ZoomDesk.
		GC.C_AudioManager._SE_SetData( "number" 	, true , 1.0f , false);	//SE読み込み
		GC.C_AudioManager._SE_SetData( "kinko"		, true , 1.0f , false);	//SE読み込み

	}
		//==============================================
		//==============================================
		//=============================================
		//【ステージ】アイテム漏れてた時に、全てのアイテムを見てもらう処理
	protected override void Item_DiaryGet()	//基本かここ移さなくてもいいかもしれません。　ただ、絶対に遅れない場合は入れておいてもいい。極限にアイテムゲット時に非表示
	{
		// The null check lets hikidashi_Close call this even when no diary was spawned because
		// bl_Diary_ViewFlg was off; clearing the field keeps that check correct on the next call.
		if( null != C_InstObj_Zoom.goSt00_Diary)
		{
			Object.Destroy( C_InstObj_Zoom.goSt00_Diary ); 
			C_InstObj_Zoom.goSt00_Diary = null;	
		}
	}
	//---------- 各ステージ用
	//---------- 各ステージ用
	//アイテム種類数取得＆アイテムデータの初期化　このClassはインスペクター画面でgoタグをセットか
	private void Item_StartSetClass()
	{
		// Three slots are allocated, but goChoiseTagNo is post-incremented after each use, so the
		// coin fills slot 0, the key slot 1, and slot 2 keeps a default-constructed
		// ClassItemSetting.
		GC.C_ItemManager.ITEM_COUNT_MAX = 3;
			ClassItemSetting[] goChoiseTag = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
			for(int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++){ goChoiseTag[i] = new ClassItemSetting(); }
			int goChoiseTagNo = 0;
		// アイテム(ゲット表示)の設定
			Set_ClassItemSetting_Data( ref goChoiseTag[goChoiseTagNo++] , "st06_Coin" , "GameMain/ItemZoom/ItemZoom_st06_Coin" , "GameMain/ItemIcon/IconItem_st06_Coin" , "st6_01");	//コイン
			// Each entry ties the item id used in the switches below to its zoom prefab, icon
			// prefab and a talk id; the talk ids are the same ones Item_GetItemZoomStart starts.
			Set_ClassItemSetting_Data( ref goChoiseTag[goChoiseTagNo++] , "st00_Key" , "GameMain/ItemZoom/ItemZoom_st00_Key" , "GameMain/ItemIcon/IconItem_st00_Key" , "st6_07");	//キー
			GC.C_ItemManager.SetItemClass( goChoiseTag );
			goChoiseTag = null;
	}

	//============================================
	//アイテムを取った時の処理
	protected override void Item_GetItemZoomStart( string ItemName )
	{
		 // Each pickup starts the item's talk, then opens its zoom with the string Item_ItemGet
		 // and the item id, which match the override below that finishes the pickup.
		 switch( ItemName )
		{	
			// コインだったら
			case "st06_Coin":
				GC.C_TalkingManager.TalkingStart("st6_01" , true );
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st06_Coin" , MyDataType.ITEM_ICON_ZOOM_DEPTH , "Item_ItemGet" , ItemName );
				break;
			// キーだったら
			case "st00_Key":
				GC.C_TalkingManager.TalkingStart("st6_07" , true );
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st00_Key" , MyDataType.ITEM_ICON_ZOOM_DEPTH , "Item_ItemGet" , ItemName );
				break;
		}
	}
	//領域内にクリックしたとき、持っていたアイテムを保持するかどうか。
	protected override void Item_ItemGet( string ItemName )
	{
		// When BaseItemGet returns false the zoom stays open and no scene object is removed.
		bool bl = GC.C_ItemManager.BaseItemGet( ItemName );
		if( !bl){ return ;}		//ゲットできなかった時はリターン
		GC.C_ItemManager.BaseZoomEnd("Solo");
		switch( ItemName )
		{
			case "st06_Coin":
				Object.Destroy( C_InstObj_Stage.goCoin );
				// First step of the event chain: Floor2_View3 now plays talk st6_03 and still
				// spawns the boogie, since 1 is below 2.
				mintEventCount = 1;
				break;
			case "st00_Key":
				// The key lives in the zoom holder because bg5_ZoomDesk spawns it inside the desk
				// zoom.
				Object.Destroy( C_InstObj_Zoom.goKey );
				break;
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
			case "bg5_BoogieS":
				// The coin is spent only when _ItemSelectFlgReturn holds for it: movement stops,
				// the item is removed, the tamuro SE started in Floor2_View3 stops and the flee
				// sequence begins; otherwise talk st6_02 plays.
				if(GC.C_ItemManager._ItemSelectFlgReturn("st06_Coin"))
				{
					StopMove();
					GC.C_ItemManager._ItemDellete("st06_Coin");
					GC.C_AudioManager._SE_Stop("tamuro");
					StartCoroutine("IE_WaitEvent");
				}
				else
				{
					GC.C_TalkingManager.TalkingStart("st6_02" , false );
				}
				break;
		}
	}
	/// <summary>
	/// Waits the coin SE length plus 0.3 seconds, so the boogie flees after the sound; for example
	/// a 1.2-second clip gives a 1.5-second wait. It then advances the chain to 2.
	/// </summary>
	private IEnumerator IE_WaitEvent()
	{
		GC.C_AudioManager._SE_Play("coin"	);
		yield return new WaitForSeconds( GC.C_AudioManager._SE_ReturnAudioLength("coin")  + 0.3f );
		C_InstObj_Stage.gobg5Boogie.GetComponent<bg5_Boogie>().Nigeru();
		mintEventCount = 2;
	}
	//============================================
	//============================================


	protected override void GameAnimationEnd( string AnimeType )
	{
		switch( AnimeType )
		{							
				case "bg5_BoogieNigeru":
				// When the flee animation ends, input is disabled, the boogie and any coin object
				// are destroyed with the stage holder, and talk st6_04 plays.
				BtnActController.MsButtonFlg = false;
					MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>( ref C_InstObj_Stage );
					GC.C_TalkingManager.TalkingStart("st6_04" , false );
				break;
		}	
	}
	//============================================
	//エフェクトスタート
	protected override void TakingEventStart( string EventType )
	{
		switch( EventType )		//エフェクトの名前判定
		{
			case "Ev_01":	InstanceBlackEffectStart( "StartClear" , 2.0f );																break;
			// Ev_02 starts the 20-second timer by name; ViewSwitchUpdate stops it by the same name
			// once the key is taken.
			case "Ev_02":	StartCoroutine( "IE_bg5_Time" );																				break;
			// Ev_03 blocks input, sets the talk flag, clears the footer and spawns another boogie
			// prefab into the gobg5Boogie slot, replacing the reference held there.
			case "Ev_03":	GC.C_BassGameManager.boTalkFlg = true; BtnActController.MsButtonFlg = false;GC.C_BaseViewManager._Footer_Change("","","");	C_InstObj_Stage.gobg5Boogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_BoogieS" , GC.C_BassGameManager.TfBasePanel1_Vies );									break;
		}
	}
	//============================================


	protected override void Awake_LogoAnimeEnd()
	{
		// StartStage leaves the footer empty; the view-move buttons appear when the title logo
		// animation ends.
		GC.C_BaseViewManager._Footer_Change("ViewMove","","");
	}

	protected override void bg8_Door( string Type )
	{
		switch( Type )
		{																									//ZoomObjectで最初に設定したやつ。
			case "OpenRock":																				// オブジェクトの名前判定
				GC.C_TalkingManager.TalkingStart("st6_08" , false );	
				break;
			default: return;
		}
	}
			//---------- ここから各オブジェクト当たり判定時の会話
	protected override void bg5_ZoomDesk( string Type )
	{
		switch( Type )
		{																														//ZoomObjectで最初に設定したやつ。	
			case "Zoom":

																													// オブジェクトの名前判定
				GC.C_AudioManager._SE_SetData( "tuika" 		, false 	, 1.0f , false);	//SE読み込み
				// The safe and key are spawned while bl_st6_KinkoLock is false; the key is also
				// skipped once owned, so it does not reappear after pickup.
				if(!bl_st6_KinkoLock){ C_InstObj_Zoom.goKInko2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage06/st6_bg5_Zoom_Kinko"	, GC.C_BassGameManager.TfBasePanel3_Zm );		}
				if(!bl_st6_KinkoLock && !GC.C_ItemManager._ItemGetFlgReturn("st00_Key")){ C_InstObj_Zoom.goKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage06/st6_bg5_Zoom_Key"	, GC.C_BassGameManager.TfBasePanel3_Zm );		}
				break;
			case "kinko":
				// A locked safe shows talk st6_05 and the number-lock zoom; an unlocked one does
				// nothing here.
				if(bl_st6_KinkoLock)
				{
					GC.C_TalkingManager.TalkingStart("st6_05" , true );
					GC.C_ItemManager.BaseZoomStart( "GameMain/Stage06/st6_bg5_Zoom_NumberLock"  , MyDataType.ITEM_ICON_ZOOM_DEPTH );
				}
				break;
			case "hikidashi_Open":
				// The diary goes into the zoom holder when bl_Diary_ViewFlg is set;
				// hikidashi_Close removes it through Item_DiaryGet.
				if(GC.C_BassGameManager.bl_Diary_ViewFlg)
				{
					C_InstObj_Zoom.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage06/st6_Diary"	, GC.C_BassGameManager.TfBasePanel3_Zm );	
				}
				break;
			case "hikidashi_Close":	Item_DiaryGet();
				break;
			case "OpenRock":
				// The lock is cleared before Bass_bg5_ZoomDesk is called with Zoom, because the
				// Zoom case above checks bl_st6_KinkoLock before spawning the safe and key.
				bl_st6_KinkoLock = false;
				GC.C_ItemManager.BaseZoomEnd("ALL");
				Bass_bg5_ZoomDesk("Zoom");
				GC.C_AudioManager._SE_Play("kinko"	);
				break;
			default: return;
		}
	}

	//============================================
	//============================================
	//■コルーチンスタート
	private IEnumerator IE_bg5_Time()
	{		//カウント開始
			yield return new WaitForSeconds(20.0f);		// 時間待つ
			// The flag is set after 20 seconds wherever the player is; at event count 2,
			// Floor2_View3 reads it to repeat talk st6_06 on a later visit.
			GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;
			if( GC.C_BassGameManager.intFloorNo == 2 && GC.C_BassGameManager.intViewNo == 3 )
			{
				// At floor 2 view 3, an open zoom is closed, or else a running talk ended, before
				// the view is reloaded and st6_06 starts.
				if(GC.C_ItemManager.blPlayZoomFlg)
				{
					GC.C_ItemManager.BaseZoomEnd("ALL");
				}
				else if(GC.C_BassGameManager.boTalkFlg)
				{
					GC.C_TalkingManager.TalkingEnd(); 
				}
				Bass_ViewSwitch(2, 3);		
				GC.C_TalkingManager.TalkingStart("st6_06" , false );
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
			// Every view change stops iTween and destroys the coin and boogie, which the floor
			// view methods then respawn from item and event state.
			MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>( ref C_InstObj_Stage );
			GC.C_BaseViewManager._Footer_Change("ViewMove","","");
		//
			if( GC.C_BassGameManager.intFloorNo == 2 && GC.C_BassGameManager.intViewNo != 3 && 2 == mintEventCount && GC.C_ItemManager._ItemGetFlgReturn("st00_Key") )
			{
				// Leaving for a floor 2 view other than 3 at count 2 while holding the key cancels
				// the timer, clears its flag and moves the chain to 3. For example, floor 2 view 1
				// at count 2 with the key does this; at count 1, or without the key, nothing
				// changes.
				StopCoroutine("IE_bg5_Time");
				GC.C_BassGameManager.After_this_fight_was_over_I_marry = false;
				mintEventCount = 3;
			}
	}
	//============================================
	//拡大切り替え
	protected override void ZoomSwitchUpdate()
	{
		// Zoom changes destroy the safe, key and diary, so bg5_ZoomDesk must recreate them.
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageZoomObj>( ref C_InstObj_Zoom );
	}
	//============================================

	protected override void Floor2_View1()
	{
		// The coin is placed again on each visit until it is owned, since view switches destroy
		// it.
		if( !GC.C_ItemManager._ItemGetFlgReturn( "st06_Coin" ) )
			{
			C_InstObj_Stage.goCoin = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage06/st6_bg01_coin"	, GC.C_BassGameManager.TfBasePanel1_Vies );
		}
	}
	/// <summary>
	/// The boogie appears while the count is below 2 and again at 3, but not at 2 after it fled; at
	/// 2, talk st6_06 repeats once the timer flag is set.
	/// </summary>
	protected override void Floor2_View3()
	{
		//ブギーの存在フラグ
		if( 2 > mintEventCount )
		{
			GC.C_AudioManager._SE_SetData( "tamuro" 	, false 	, 1.0f , true);	//SE読み込み
			GC.C_AudioManager._SE_Play("tamuro"	);
			C_InstObj_Stage.gobg5Boogie =  MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Common/st00_bg5_BoogieS"  , GC.C_BassGameManager.TfBasePanel1_Vies ); 
		}
		if(mintEventCount == 1){ GC.C_TalkingManager.TalkingStart("st6_03" , false );		}
		else if(mintEventCount == 2)
		{
			if(GC.C_BassGameManager.After_this_fight_was_over_I_marry){ GC.C_TalkingManager.TalkingStart("st6_06" , false ); }
		}else if(mintEventCount == 3)
		{
			GC.C_AudioManager._SE_SetData( "tamuro" 	, false 	, 1.0f , true);	//SE読み込み
			GC.C_AudioManager._SE_Play("tamuro"	);
			C_InstObj_Stage.gobg5Boogie =  MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Common/st00_bg5_BoogieS"  , GC.C_BassGameManager.TfBasePanel1_Vies ); 
		}
	}
}
