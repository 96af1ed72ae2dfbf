/*
 * Runs one puzzle stage. It registers one item and a set of sounds at start, then reacts to
 * touches, item pickups, finished animations and conversation events. One shared integer,
 * mintEventCount, moves through the values 0, 1, 3, 4, 5, 6, 10 and 11 and decides which branch
 * each handler takes. Hiding under the bed starts a chain: a black fade, then IE_MoveBoogie brings
 * a shadow whose tween end is counted in SwadowLoopCount, then IE_MoveBoogie2 or IE_MoveBoogie3
 * ends the scene. Spawned objects live in three holder classes, which are cleared on view switch,
 * on zoom switch and on destroy.
 */
using UnityEngine;
using MyLibrary;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Stage-specific overrides of the BassStage hooks; the private bools are per-stage progress flags
/// that the handlers below set and test.
/// </summary>
public class Stage8 : BassStage
{
	/*--------------------------------------------------------------------------------
		オブジェクト用変数
	--------------------------------------------------------------------------------*/
	
	//ベッド下に隠れているか
	private bool NawBed;
	//ナースコールを調べたか
	private bool LockNurseCall;
	//ロッカーの鍵穴を調べたか
	private bool LockKeyFlg;
	//シャドウの往復回数
	private int SwadowLoopCount;
	
	//エフェクトのオブジェクトクラス
	private class ClassInstantiateObjectEf{
		//黒フェードオブジェクト
		public GameObject goEf_Black { get; set; }
	};
	//ステージ部分のオブジェクトクラス
	private class ClassInstantiateStageObj{
		/// <summary>
		/// View-level objects; ViewSwitchUpdate destroys this whole holder, so the Floor*_View*
		/// builders have to recreate them each time a view is shown.
		/// </summary>
		public GameObject goKey { get; set; }
		public GameObject goNurseCall { get; set; }
		public GameObject gobg5Boogie  { get; set; }
		public GameObject goSt00_Diary { get; set; }
	};
	//アイテムポップアップのオブジェクトクラス
	private class ClassInstantiateStageZoomObj{
		/// <summary>
		/// Zoom-level objects; ZoomSwitchUpdate destroys this holder, while goShadow and goBoogie
		/// are also destroyed and nulled directly by the scene code.
		/// </summary>
		public GameObject goKey { get; set; }
		public GameObject goBedUnde { get; set; }
		public GameObject goBoogie { get; set; }
		public GameObject goShadow { get; set; }
		public GameObject goNurse { get; set; }
	};
	
	//オブジェクト保持用変数
	ClassInstantiateObjectEf C_InstObj_Ef = new ClassInstantiateObjectEf();
	/// <summary>
	/// One holder per lifetime group, passed by ref to _InstantiateObjectSDestroy so the field
	/// itself can be reset.
	/// </summary>
	ClassInstantiateStageObj C_InstObj_Stage = new ClassInstantiateStageObj();
	ClassInstantiateStageZoomObj C_InstObj_Zoom = new ClassInstantiateStageZoomObj();
	
	/// <summary>
	/// Releases every object still held in all three holders when the stage is torn down.
	/// </summary>
	protected override void StageOnDestroy(){
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateObjectEf>( ref C_InstObj_Ef );
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>( ref C_InstObj_Stage );
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageZoomObj>( ref C_InstObj_Zoom );
	}
	
	
	
	/**
	 * 起動時に呼ばれます.
	 */
	protected override void AwakeStage()
	{
		GC.C_BassGameManager.IntHintMAX = 3;
		
		//==================================================
		//==	フロア切替え
		//==================================================
		
		//背景移動フラグ切替え【フロア２】
		blFloor2Move = true;
		//背景移動フラグ切替え【フロア１】
		blFloor1Move = true;
		//背景移動フラグ切替え【フロア０】
		blFloor0Move = true;
		
		//ホイラー連動背景切替え[1Fホールのみ]
		//ホイラー連動背景切替え[1Fホールのみ]
		blFloor0OpenBoiler = false;
		
		//扉背景切替え[2Fと1F]
		blFloor0SwitchFlg = true;
		//ホイラー連動背景切替え[2Fと1F]
		blFloor0OpenBoiler = true;

		bl_bg10_DaktFutaOpen = true;
		
		//==================================================
		
	}
	
	
	/**
	 * ゲーム開始時に１度呼ばれます.
	 */
	protected override void StartStage()
	{
		
		//アイテムのセティング
		Item_StartSetClass();
		
		
		//フットメニュー切り替え
		GC.C_BaseViewManager._Footer_Change( "", "", "" );
		GC.C_BaseViewManager.setFloorViewNo( 1, 2 );
		
		
		//SEの登録
		GC.C_AudioManager._SE_SetData( "nursecall", true, 1.0f, false );
		// The four entries registered with true as the last argument (ashi, doko, gatagata,
		// tamuro) are exactly the ones this stage later stops by name.
		GC.C_AudioManager._SE_SetData( "bed", true, 1.0f, false );
		GC.C_AudioManager._SE_SetData( "ashi", true, 1.0f, true );
		GC.C_AudioManager._VOICE_SetData( "doko", true, 1.0f, true );
		GC.C_AudioManager._SE_SetData( "tobira2", true, 1.0f, false );
		GC.C_AudioManager._SE_SetData( "zugon", true, 1.0f, false );
		GC.C_AudioManager._SE_SetData( "gatagata", true, 1.0f, true );
		GC.C_AudioManager._SE_SetData( "tamuro", true, 1.0f, true );
		
		
		//背景フェードアニメ開始処理
		MyLibrary.MyMethod._ObjectInstanceStart( "GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo, GC.C_BassGameManager.TfBasePanel7_EffcAll );
		
		
	}
	
	
	/********************************************************************************/
	/*===	アイテム取得切替え処理												===*/
	/********************************************************************************/
	/**
	 * アイテム取得時に呼ばれます.
	 */
	protected override void Item_DiaryGet()
	{
		// Nulling after Destroy keeps the null check in the Hikidashi_2 branch accurate.
		if( null != C_InstObj_Stage.goSt00_Diary ){
			Destroy( C_InstObj_Stage.goSt00_Diary );
			C_InstObj_Stage.goSt00_Diary = null;
		}
	}
	
	
	
	
	/*------------------------------------------------------
	アイテムのセッティング
	------------------------------------------------------*/
	private void Item_StartSetClass(){
		
		//ステージのアイテム所持数
		GC.C_ItemManager.ITEM_COUNT_MAX = 1;
		//アイテムデータの動的生成
		ClassItemSetting[] _classItem = new ClassItemSetting[ GC.C_ItemManager.ITEM_COUNT_MAX ];
		// A new array of a class type holds only null references, so each slot is filled before
		// Set_ClassItemSetting_Data receives it by ref.
		for( int IntCount = 0; IntCount < GC.C_ItemManager.ITEM_COUNT_MAX; IntCount ++ ){
			_classItem[IntCount] = new ClassItemSetting();
		}
		//セット数の初期化
		int iPlusCount = 0;
		//アイテムのデータ登録
		Set_ClassItemSetting_Data( ref _classItem[iPlusCount++],
			//アイテム名
			"st00_Key",
			//ポップアップのプレハブのロードパス名(ResourceLoad時用)
			"GameMain/ItemZoom/ItemZoom_st00_Key",
			//アイテムアイコンのプレハブのロードパス名(ResourceLoad時用)
			"GameMain/ItemIcon/IconItem_st00_Key",
			//ヒントパスワード名
			"st8_12"
		);
		//クラスのセット
		GC.C_ItemManager.SetItemClass( _classItem );
		_classItem = null;
	}
	
	
	/* アイテムがタッチされた時に呼ばれます */
	protected override void Item_GetItemZoomStart( string ItemName ){
		// Each case shows a line of talk, then opens the item's zoom prefab with "Item_ItemGet"
		// and the item name as the callback; any other name does nothing.
		switch( ItemName ){
			//===============================================
                    case "st07_Memo":
                        GC.C_TalkingManager.TalkingStart("st7_01", true);    //メモを手に入れた。
			//===============================================
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st07_Memo", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName );
				break;
			//===============================================
                    case "st00_Key":
                        GC.C_TalkingManager.TalkingStart("st7_05", true);    //使われた跡が見られる鍵。
			//===============================================
				GC.C_ItemManager.BaseZoomStart( "GameMain/ItemZoom/ItemZoom_st00_Key", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName );
				break;
		}
	}
	
	
	/* アイテムがタッチされた時に呼ばれます */
	protected override void Item_ItemGet( string ItemName ){
		// If BaseItemGet reports failure, the zoom stays open and neither the key removal nor the
		// talk below runs.
		bool _ret = GC.C_ItemManager.BaseItemGet( ItemName, false );
		if( !_ret ) return;
		
		//ポップアップのアイテムを非表示にする
		GC.C_ItemManager.BaseZoomEnd("Solo");
		
		switch( ItemName ){
			//===============================================
			case "st07_Memo":
				break;
			//===============================================
			case "st00_Key":
                        // Removes the key spawned by Floor2_View3; ZoomSwitchUpdate can also reach
                        // this path by calling Item_ItemGet directly.
                        Destroy(C_InstObj_Stage.goKey);
                        GC.C_TalkingManager.TalkingStart("st8_13", false);    //ロッカーのカギ
				break;
		}
	}
	
	
	
	
	/**
	 * 背景タッチイベント.
	 */
	protected override void ObjTouchEvent( string TouchObjName )
	{
		
		switch( TouchObjName ){
			
			
			//==========================================
			//==	２F
			//==========================================
                case "st8_bg5_Key":
                    // Only the first look at count 0 sets LockKeyFlg, and that flag makes
                    // Floor2_View1 spawn the nurse-call object from then on.
                    if (mintEventCount == 0)
                    {
                        LockKeyFlg = true;
				GC.C_TalkingManager.TalkingStart( "st8_02", false );    //ロッカーに鍵を差し込む穴がある。
                    }
                    else
                    {
                        GC.C_TalkingManager.TalkingStart("st8_02_1", false);    //ロッカーに鍵を差し込む穴がある。
                    }
				break;
			
                case "Zoom_Nursecall":
                    // The zoom opens only at count 0 or 5. LockNurseCall lets the bg5_BoogieS
                    // branch run at any count. At count 5 BoogieTouch has already hidden the hint
                    // button, so st8_03 is skipped.
                    if (mintEventCount == 0 || mintEventCount == 5)
                    {
                        LockNurseCall = true;
                        if (GC.C_BassGameManager.goHintButton.activeSelf)
                        {
                            GC.C_TalkingManager.TalkingStart("st8_03", true);
                        }//ナースコール

                        GC.C_ItemManager.BaseZoomStart("GameMain/Stage08/Zoom_st8_bg1_NurseCall", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
                    }
                    break;
                case "Button_Yes":
                    //============================================
                    //==	演出イベント
                    //============================================
                    GC.C_ItemManager.BaseZoomEnd("ALL");
            		//ナースコール
            		//彼女が動く音
                    GC.C_AudioManager._SE_Play("nursecall");
                    GC.C_AudioManager._SE_Play("gatagata");
                    // Count 0 just locks input and plays st8_04. Any other count, such as 5 after
                    // BoogieTouch, enters the timed phase at count 6.
                    if (mintEventCount == 0)
                    {
                        BtnActController.MsButtonFlg = false;
                        GC.C_BassGameManager.boTalkFlg = true;
                        GC.C_BaseViewManager._Footer_Change("NotButton", "", "");
                        GC.C_TalkingManager.TalkingStart("st8_04", false);
                    }
                    else
                    {
                        // Count 6 is a race: bg1_BedUnder at count 6 stops IE_EndTimeRimit,
                        // otherwise the coroutine spawns BoogieS after 4 seconds.
                        bl_st8_DoreBuruBuruFlg = true;
                        mintEventCount = 6;
                        GC.C_BaseViewManager.setFloorViewNo(2, 1);
                        GC.C_BassGameManager.boTalkFlg = true;
                        GC.C_BaseViewManager._Footer_Change("NotButton", "", "");
                        GC.C_BaseViewManager._blViewMoveFlg = false;
                        BtnActController.MsButtonFlg = true;
                        GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;

                        StartCoroutine("IE_EndTimeRimit");
                    }
				break;
			
			//==========================================
			//==	１F
			//==========================================
                case "Hikidashi_2":
                    //再生できるか
				if( GC.C_BassStage.bl_bg10_Hikidasi_2_Open && GC.C_BassGameManager.bl_Diary_ViewFlg ){
					// SE
					GC.C_AudioManager._SE_SetData( "tuika", false, 1.0f, false );//SE
					//画面の背景オブジェクト作成
					C_InstObj_Stage.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage08/st8_Diary", GC.C_BassGameManager.TfBasePanel1_Vies );
				//再生できない場合
				}else if( !GC.C_BassStage.bl_bg10_Hikidasi_2_Open && null != C_InstObj_Stage.goSt00_Diary ){//スペシャルスロウ閉じてない場合
					// With the drawer closed and a diary still on screen, the diary is removed;
					// Floor0_View0 runs this case on every entry, so the view always matches the
					// drawer state.
					Destroy( C_InstObj_Stage.goSt00_Diary );
					C_InstObj_Stage.goSt00_Diary = null;
				}

				break;
		}
	}
	
    protected override void BoogieTouch(string BoogieType)
    {
        switch (BoogieType)
        {
            case "bg5_BoogieS":
                // Runs at count 4 (set by Floor2_View1) or once the nurse call was examined. It
                // moves to count 5, which is the other count that reopens the nurse-call zoom.
                if (mintEventCount == 4 || LockNurseCall)
                {//ナースコールが鳴っていない。 
                    mintEventCount = 5;
                    GC.C_TalkingManager.TalkingStart("st8_09", false);//ぶーぎーが沢山ある

                    //ヒントボタンを消す
                    GC.C_BassGameManager.goHintButton.SetActive(false);
                }
                break;
        }

    }

	/**
	 * Animation再生終了時に呼ばれます.
	 */
	protected override void GameAnimationEnd( string AnimeType )
	{
		
		switch( AnimeType ){
			
			//==============================================
            case "FarstDoorTataku":
                // The name matches the WaitTimeEvent started in Ev_02.
                GC.C_TalkingManager.TalkingStart("st8_05", false);    //freeze
				break;
			//==============================================
			case "NurseLock":
                GC.C_TalkingManager.TalkingStart("st8_10", false);    //nurseLock
				break;
			
			//==============================================
            case "MoveBed1":
                    // The two MoveBed cases share steps: stop the rattling sound, raise the flag,
                    // drop the current background, then call ViewSwitchUpdate, which also resets
                    // boTalkFlg and destroys the view objects.
                    GC.C_AudioManager._SE_Stop( "gatagata" );

                    GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;
                //ベッドが動く音
                GC.C_AudioManager._SE_Play("bed");
                
                // goBgObj is nulled before ViewSwitchUpdate, and UnloadUnusedAssets comes after
                // the destroys so the freed assets can be released.
                Destroy(C_InstObj_View.goBgObj);
                C_InstObj_View.goBgObj = null;
                ViewSwitchUpdate();
                //実際のイベントに入る　ベッドしたにいる
				GC.C_ItemManager.BaseZoomStart( "GameMain/Stage08/st8_bg1_Zoom_bedUnde", MyDataType.STAGE_OBJ_ZOOM_DEPTH );
                Resources.UnloadUnusedAssets();
				BtnActController.MsButtonFlg = true;
                StartCoroutine("IE_MoveBoogie"); 
                break;

            // Reached through bg1_BedUnder at count 6. Unlike MoveBed1 it turns the footer back on
            // and registers voice1, which IE_MoveBoogie3 plays later.
            case "MoveBed3":
                    GC.C_AudioManager._SE_Stop("gatagata");
                GC.C_AudioManager._SE_Play("bed");

                    GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;
                Destroy(C_InstObj_View.goBgObj);
                    C_InstObj_View.goBgObj = null;
                    ViewSwitchUpdate();
				GC.C_ItemManager.BaseZoomStart( "GameMain/Stage08/st8_bg1_Zoom_bedUnde", MyDataType.STAGE_OBJ_ZOOM_DEPTH );
                Resources.UnloadUnusedAssets();
                GC.C_BaseViewManager._Footer_Change_Active(true);
				BtnActController.MsButtonFlg = true;
                GC.C_AudioManager._SE_SetData("voice1", false, 1.0f, false);
                StartCoroutine("IE_MoveBoogie");
                break;

            case "MoveBoogieEnd":
                // SwadowLoopCount toggles 0 to 1 to 0. The first end plays the tween back for the
                // return trip, and the second end finishes the scene.
                if(SwadowLoopCount == 0)
                {
                    //黒の暗転終了
                    SwadowLoopCount++;
                    if (mintEventCount == 6)
                    {
                        // At count 6 the return pass heads to the local origin (0,0,0) rather than
                        // the tween's configured start.
                        C_InstObj_Zoom.goShadow.GetComponent<TweenPosition>().from = new Vector3(0.0f, 0.0f, 0.0f);
                    }
                    C_InstObj_Zoom.goShadow.GetComponent<TweenPosition>().PlayReverse();
                }else{
                    //黒の暗転終了
                    SwadowLoopCount = 0;
                    // At count 6 the boogie replaces the shadow (IE_MoveBoogie3); otherwise the
                    // shadow is removed and IE_MoveBoogie2 sets count 3.
                    if (mintEventCount == 6)
                    {
                        StartCoroutine("IE_MoveBoogie3");
                    }
                    else
                    {
                        //シャードウの削除
                        Destroy(C_InstObj_Zoom.goShadow);
                        C_InstObj_Zoom.goShadow = null;
                        //彼女が見えるようにする
                        StartCoroutine("IE_MoveBoogie2");
                    }
                }
                break;
			case "BoogieLockEndBrd":
                // Swaps the boogie zoom object for the nurse zoom object and plays the same st8_10
                // line as the NurseLock case.
                StopMove();
				Destroy( C_InstObj_Zoom.goBoogie );
                C_InstObj_Zoom.goBoogie = null;
				Resources.UnloadUnusedAssets();
                C_InstObj_Zoom.goNurse = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage08/st8_bg1_Zoom_nurse", GC.C_BassGameManager.TfBasePanel3_Zm);
                GC.C_TalkingManager.TalkingStart("st8_10", false);    //nurseLock
				break;
			//==============================================
                case "MoveEf3":
                //最初に戻る
                    GC.C_TalkingManager.TalkingStart("st8_11", false);    //全ての原因だよ
				break;

		}

    }
	
	//カーテンの裏側へ移動
	IEnumerator IE_MoveBoogie(){
            //ベッドの下から

		//ドアの音
		GC.C_AudioManager._SE_Play( "tobira2" );
		Debug.Log("GC.C_AudioManager._SE_ReturnAudioLength( Load_AudioList.st08_SE_tobira2 )"+GC.C_AudioManager._SE_ReturnAudioLength( "tobira2" ));
		// Waiting the clip length of tobira2 makes the footsteps and voice start only after the
		// door sound ends.
		yield return	new WaitForSeconds( GC.C_AudioManager._SE_ReturnAudioLength( "tobira2" ));
		
		//足音
		GC.C_AudioManager._SE_Play( "ashi" );
		//ドコ
		GC.C_AudioManager._VOICE_Play( "doko" );
		
        //ドアを開けて黒い影歩きだす
        C_InstObj_Zoom.goShadow = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage08/st8_bg1_Zoom_shadow", GC.C_BassGameManager.TfBasePanel3_Zm);
        // Floor2_View1 stops this coroutine by name when the player returns while NawBed and the
        // flag are both set.
        C_InstObj_Zoom.goShadow.GetComponent<TweenPosition>().enabled = true;

	}
	
	//カーテンの裏側へ移動
	IEnumerator IE_MoveBoogie2(){
		//足音止めて
		GC.C_AudioManager._SE_Stop( "ashi" );
		//声止めて
		GC.C_AudioManager._VOICE_Stop( "doko" );
		//ドアの音
		GC.C_AudioManager._SE_Play( "tobira2" );
		
		// After the door sound, clears the hiding flags. Count 3 makes the next Floor2_View1 entry
		// move to 4 and play st8_08.
		yield return	new WaitForSeconds( GC.C_AudioManager._SE_ReturnAudioLength( "tobira2" ));
		//フラグクリア
		bl_st8_DoreBuruBuruFlg = false;
		GC.C_BassGameManager.After_this_fight_was_over_I_marry = false;
            NawBed = false;
		
		mintEventCount = 3;
		//彼女は行ってしまった。。。
		GC.C_TalkingManager.TalkingStart( "st8_07", false );
		// View movement, locked in Floor2_View1 at count 1, is allowed again here.
		GC.C_BaseViewManager._blViewMoveFlg = true;
	}
	//カーテンの裏側へ移動　恐怖の時始めまった時
	IEnumerator IE_MoveBoogie3(){
		// Clears the same flags as IE_MoveBoogie2 but keeps the count at 6. It also disables the
		// footer and buttons before the boogie appears.
		GC.C_BassGameManager.After_this_fight_was_over_I_marry = false;
        NawBed = false;
		//足音止めて
		GC.C_AudioManager._SE_Stop( "ashi" );
		//声止めて
		GC.C_AudioManager._VOICE_Stop( "doko" );
		
		bl_st8_DoreBuruBuruFlg = false;

		//操作禁止
		GC.C_BaseViewManager._Footer_Change_Active( false );
		BtnActController.MsButtonFlg = false;
		//少し待ってから起こる
		yield return new WaitForSeconds ( 0.5f );
		
		//シャドウはHIDEにする
            Destroy(C_InstObj_Zoom.goShadow);
            // After the 0.5 second pause the shadow is replaced by the boogie on the all-effects
            // panel, and voice1 (registered in MoveBed3) plays.
            C_InstObj_Zoom.goShadow = null;
		
		//show
            C_InstObj_Zoom.goBoogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage08/st8_bg1_Zoom_buugie", GC.C_BassGameManager.TfBasePanel7_EffcAll);
        //声
		GC.C_AudioManager._SE_Play( "voice1" );
		
	}
        /// <summary>
        /// Runs only when Button_Yes starts the count 6 phase; bg1_BedUnder stops it by name when
        /// the player hides in time.
        /// </summary>
        IEnumerator IE_EndTimeRimit()
        {
            yield return new WaitForSeconds(4);
            // The flag is still true unless IE_MoveBoogie2 or IE_MoveBoogie3 cleared it. If a zoom
            // is open it is closed and the view is set back to (2, 1) before BoogieS spawns.
            if (GC.C_BassGameManager.After_this_fight_was_over_I_marry)
            {
                if (GC.C_ItemManager.blPlayZoomFlg)
                {
                    GC.C_ItemManager.BaseZoomEnd("ALL");
                    GC.C_BaseViewManager.setFloorViewNo(2, 1);
                }
                StopMove();
                C_InstObj_Stage.gobg5Boogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
            }
        }

        /**
         * 会話イベント.
         */
        protected override void TakingEventStart( string EventType ){
		
		//アニメーション後の以後始末は、関数内で直接ビューとポップアップに移動させた方が早いし、安全
		
		//次の行動
                switch (EventType)
                {

                    //====================================================================================
                    case "Ev_01":
                        // Ev_01 to Ev_06 are run when the matching talk sequences fire their
                        // events.
                        InstanceBlackEffectStart("StartClear", 2.0f, 0.0f, 1.0f);
                        break;
                    //====================================================================================

                    case "Ev_02":
                        // Locks the footer and starts a 2-second timed event whose name matches
                        // the FarstDoorTataku case in GameAnimationEnd.
                        StopMove();
                        bl_st8_DoreBuruBuruFlg = true;
                        //背景切替え
                        Bass_bg1_Door();
                        GC.C_BaseViewManager._Footer_Change("NotButton");

                        WaitTimeEvent("FarstDoorTataku", 2.0f);
                            
				break;
			//====================================================================================
                    case "Ev_03":
				GC.C_BaseViewManager._Footer_Change_Ultra( "ZoomIn", "", "" );
				BtnActController.MsButtonFlg = true;
				//フロアの移動
				mintEventCount = 1;
				break;
			//====================================================================================
                    case "Ev_04":
				StopMove();
				//操作許可
				BtnActController.MsButtonFlg = true;
				GC.C_BaseViewManager._Footer_Change_Active( true );
				// The fade name matches the MoveBed1 case, which opens the bed-underside zoom.
				InstanceBlackEffectStart("MoveBed1", 0.7f);
				break;
			//====================================================================================
                    case "Ev_05":
				//キャラを表示
				InstanceBlackEffectStart( "MoveEf3", 0.5f, 1.0f, 0.0f );
				GC.C_ItemManager.BaseZoomEnd("ALL");
				GC.C_BaseViewManager.setFloorViewNo(2,1);
				//会話を入れる
				GC.C_TalkingManager.CharaView(true, "Stand_01","Ft_01");
				
				//ヒントボタンを表示
				GC.C_BassGameManager.goHintButton.SetActive( true );
				//背景を移動可能にする
				GC.C_BassGameManager.boTalkFlg = true;
				
				break;
			//====================================================================================
                    case "Ev_06":
				// Only while the key is not yet obtained: it re-enables movement and the footer,
				// sets count 10 and opens the key zoom with Item_ItemGet as its callback.
				if ( GC.C_ItemManager._ItemGetFlgReturn( "st00_Key" ) == false) { // ロッカーのカギ
					// フロアの移動	
					GC.C_BaseViewManager._blViewMoveFlg = true;
					// フッターを作用可能にする
					GC.C_BaseViewManager._Footer_Change_Active( true );
					
					// 2Fからの移動はクリア
					mintEventCount = 10;
					
					GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st00_Key", MyDataType.ITEM_ICON_ZOOM_DEPTH , "Item_ItemGet", "st00_Key" );
				}
				break;
		}
	}
	
	
	/**
	 * ロゴアニメーション終了時に呼ばれます.
	 */
	protected override void Awake_LogoAnimeEnd(){
		//イベント発生
		GC.C_BaseViewManager._Footer_Change( "ViewMove" );//フッター入れ替え
	}
	
	/**
	 * 背景の開け閉め.
	 */
	protected override void bg8_Door( string Type )
	{

		switch( Type ){
            case "OpenRock":
                // OpenRock is the only door type handled; the other types do nothing here.
                GC.C_TalkingManager.TalkingStart("st8_14", false); //ベットの下
				break;
		}
	}
	
	/* ビュー画像切り替え */
	protected override void ViewSwitchUpdate(){
		//音を止める
		GC.C_AudioManager._SE_Stop( "tamuro" );
		
		//操作禁止
		GC.C_BassGameManager.boTalkFlg = false;
		// Besides stopping tweens and sounds, this nulls goKey, goNurseCall, gobg5Boogie and
		// goSt00_Diary, so a later Destroy on them only receives null.
		iTween.Stop();
		
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>( ref C_InstObj_Stage );
		
		GC.C_BaseViewManager._Footer_Change("ViewMove");//フッター入れ替え
		//音を止める
		GC.C_AudioManager._SE_Stop();
		GC.C_AudioManager._VOICE_Stop();
	}
	
	/* ポップアップ画像切り替え */
	protected override void ZoomSwitchUpdate(){
		// At count 10, closing the zoom calls Item_ItemGet for the key if it is still missing.
		// Both branches move to 11 so this runs once. Item_ItemGet also starts st8_13 on its own.
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageZoomObj>( ref C_InstObj_Zoom );
		
		
		if (mintEventCount == 10 && GC.C_ItemManager._ItemGetFlgReturn("st00_Key") == false) { // ロッカーのカギ
			Item_ItemGet ("st00_Key");  // ロッカーのカギ    st00_Key
			
			mintEventCount = 11;
			
			GC.C_TalkingManager.TalkingStart( "st8_13", false );
		}else if (mintEventCount == 10) {
			mintEventCount = 11;
			
			GC.C_TalkingManager.TalkingStart( "st8_13", false );
		}
	}
	
	//ベット下
	protected override void bg1_BedUnder(){
        // Count 1 marks the player as hidden and plays st8_06. Count 6 also stops the 4-second
        // timer before the MoveBed3 fade; other counts do nothing.
        if (mintEventCount == 1)
        {
            //彼女が動き出した
            NawBed = true;
            GC.C_TalkingManager.TalkingStart("st8_06", false);
        }
        else if (mintEventCount == 6)
        {
            NawBed = true;
            GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;

            StopCoroutine("IE_EndTimeRimit");
            //黒フェードイベント
            InstanceBlackEffectStart("MoveBed3", 0.7f, 0.0f, 1.0f);
        }
    }
	
	//オブジェクト
	protected override void Floor2_View1(){
		
		
		// Once the keyhole was examined at count 0, the nurse call is rebuilt on every entry to
		// this view.
		if( LockKeyFlg ){
			//オブジェクト生成
                C_InstObj_Stage.goNurseCall = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage08/st8_bg1_Nursecall", GC.C_BassGameManager.TfBasePanel1_Vies);
		}
		
		//ナースコール
		if(GC.C_BassGameManager.After_this_fight_was_over_I_marry == true && NawBed == true){
                // Returning here while the hiding scene still runs (NawBed and the flag are
                // cleared only by IE_MoveBoogie2/3) stops both shadow coroutines and spawns
                // BoogieS.
                StopMove();
            StopCoroutine("IE_MoveBoogie");
            StopCoroutine("IE_MoveBoogie2");
            C_InstObj_Stage.gobg5Boogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
		}

            Debug.Log("mintEventCount="+mintEventCount);
            // Count 1 keeps the player in this view until the bed event. Count 3 moves to 4, the
            // value BoogieTouch waits for.
            if (mintEventCount == 1)
            {
                Debug.Log("mintEventCount=" + mintEventCount);
                GC.C_BaseViewManager._Footer_Change("NotButton");
                GC.C_BaseViewManager._blViewMoveFlg = false;
            }else if (mintEventCount == 3)
            {
                mintEventCount = 4;
                GC.C_TalkingManager.TalkingStart("st8_08", false);    //段ボールの下になにかいる
            }
	}
	
	/**
	 * オブジェクト.
	 */
	protected override void Floor2_View3(){
		
			Debug.Log("F2"+GC.C_ItemManager._ItemGetFlgReturn( "st00_Key" ));
		// Runs only while the key is missing. It places the key under the boogie group's Boogie1
		// child with scale one at offset (0, 568, 0), and starts tamuro, which ViewSwitchUpdate
		// stops.
		if(GC.C_ItemManager._ItemGetFlgReturn( "st00_Key" ) == false){//アイテムがゲットしていない
				//オブジェクト生成
				C_InstObj_Stage.gobg5Boogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Common/st00_bg5_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies );
				//レプリカントのキーを取得
				C_InstObj_Stage.goKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "GameMain/Stage08/st8_bg5_Key", C_InstObj_Stage.gobg5Boogie.transform.FindChild("Boogie1"), Vector3.one, new Vector3(0.0f, 568.0f, 0.0f) );
                GC.C_AudioManager._SE_Play("tamuro");
			
		}
        
    }
    protected override void Floor0_View0()
    {
        // Reuses the Hikidashi_2 touch logic so the diary matches the drawer state whenever this
        // view is built.
        ObjTouchEvent("Hikidashi_2");
    }
}
