/*
 * Stage 5 script: runs an item-combining puzzle plus a net-and-key step on floor 0. Items chain
 * through the item manager: gaining st05_Battery1 consumes st05_Clock, touching the Battery1 zoom
 * with st05_Gum selected turns it into st05_Battery2, and touching the Light1 zoom with Battery2
 * selected gives st05_Light2. Spawned objects sit in three holders grouped by lifetime: the view
 * holder is passed to _InstantiateObjectSDestroy on a view change, the zoom holder on a zoom
 * change, and all three in StageOnDestroy. The handlers re-spawn objects from the item got flags
 * and boKumoNet.
 */
using MyLibrary;
using UnityEngine;
using CMethod = MyLibrary.MyMethod;

//############# <summary>
//############# ステージ５
//############# </summary> ################ Stage5 ################################################################################
public class Stage5 : BassStage
{
    #region ========== 変数 ==========
    // // ゲームオブジェクト生成処理
    private ClassInstantiateObjectEf C_InstObj_Ef = new ClassInstantiateObjectEf();          // StageClearするまで削除しないオブジェクト処理
    /// <summary>
    /// View-level objects (clock, net or key, darkness), cleared by ViewSwitchUpdate, the
    /// BoogirNigeta animation end and StageOnDestroy.
    /// </summary>
    private ClassInstantiateStageObj C_InstObj_Stage = new ClassInstantiateStageObj();      // １ステージ用オブジェクト処理
    /// <summary>
    /// Zoom-screen objects (gum, light, diary), cleared by ZoomSwitchUpdate and StageOnDestroy but
    /// not on a view change.
    /// </summary>
    private ClassInstantiateStageZoomObj C_InstObj_Zoom = new ClassInstantiateStageZoomObj();      // ステージズーム用オブジェクト処理

    /// <summary>
    /// Stays true until the net is touched once and is never set back, so from then on Floor0_View0
    /// spawns the key object instead of the net.
    /// </summary>
    bool boKumoNet = true;


    /// <summary>
    /// Stage単位で処理する オブジェクトの削除
    /// </summary>
    protected override void StageOnDestroy()
    {
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Ef);
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
    }
    #endregion
    #region ========== 初期処理関連 ==========
    /// <summary>
    /// ステージ初期化処理
    /// </summary>
    protected override void AwakeStage()
    {
        GC.C_BassGameManager.IntHintMAX = 3;
        blFloor2Move = true;
        blFloor1Move = true;
        blFloor0Move = true;
        blFloor0OpenBoiler = false;
    }

    /// <summary>
    /// ステージ初期化処理
    /// </summary>
    protected override void StartStage()
    {
        // The item table goes in first; every later handler uses the st05_* and st00_Key names
        // defined there.
        Item_StartSetClass();
        GC.C_BaseViewManager._Footer_Change("", "", "");
        GC.C_BaseViewManager.setFloorViewNo(1, 2);
        // 生成するオブジェクト はじめのシーン用
        CMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo, GC.C_BassGameManager.TfBasePanel7_EffcAll);
        // kati1 is played on the Battery1 zoom and kati2 on the Battery2 combination, both by
        // these registered names.
        GC.C_AudioManager._SE_SetData("kati1", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("kati2", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("switch", true, 1.0f, false);
    }
    #endregion

    /// <summary>
    /// アイテム関連の処理
    /// </summary>
    #region ========== アイテム関連の処理(Item Function)  ==========
    /// <summary>
    /// ダイアリーステージ終了後の処理
    /// </summary>
    protected override void Item_DiaryGet()
    {
        // Here the diary lives in the zoom holder, created by bg5_ZoomBreaker; it is set to null
        // after Destroy so a repeated call skips this block.
        if (null != C_InstObj_Zoom.goSt00_Diary)
        {
            Destroy(C_InstObj_Zoom.goSt00_Diary); // 使い終わったInstance削除
            C_InstObj_Zoom.goSt00_Diary = null;
        }
    }

    /// <summary>
    /// アイテムクラス初期化設定（各ステージ単位要設定）
    /// アイテム一覧を定義。
    ///  アイテム名称, アイテムズーム画面オブジェクト名 , アイテムデータオブジェクト名, ズーム時会話Lavel名称）
    ///  ステージ単位で、呼ぶ必要あり
    /// </summary>
    void Item_StartSetClass()
    {
        // アイテム総数定義
        GC.C_ItemManager.ITEM_COUNT_MAX = 7;

        // アイテムクラス配列
        ClassItemSetting[] C_ClassItemSetting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];

        // ItemNameに意味を持たせるよう。staticはやめる。
        for (int ii = 0; ii < GC.C_ItemManager.ITEM_COUNT_MAX; ii++)
        {
            C_ClassItemSetting[ii] = new ClassItemSetting();
        }

        // Seven calls with post-increment fill slots 0 to 6, one for each slot of the 7-slot
        // array.
        int i = 0;

        // アイテムID , アイテム名称, アイテムズーム画面オブジェクト名 , アイテムデータオブジェクト名, ズーム時会話Lavel名称
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Battery1", "GameMain/ItemZoom/ItemZoom_st05_BatteryS", "GameMain/ItemIcon/IconItem_st05_Battery1", "st5_04");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Battery2", "GameMain/ItemZoom/ItemZoom_st05_BatteryS", "GameMain/ItemIcon/IconItem_st05_Battery2", "st5_07");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Clock", "GameMain/ItemZoom/ItemZoom_st05_ClockS", "GameMain/ItemIcon/IconItem_st05_Clock", "st5_03");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Gum", "GameMain/ItemZoom/ItemZoom_st05_Gum", "GameMain/ItemIcon/IconItem_st05_Gum", "st5_05");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Light1", "GameMain/ItemZoom/ItemZoom_st05_LightS", "GameMain/ItemIcon/IconItem_st05_Light1", "st5_02");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st05_Light2", "GameMain/ItemZoom/ItemZoom_st05_LightS", "GameMain/ItemIcon/IconItem_st05_Light2", "st5_09");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st00_Key", "GameMain/ItemZoom/ItemZoom_st00_Key", "GameMain/ItemIcon/IconItem_st00_Key", "st5_12");

        GC.C_ItemManager.SetItemClass(C_ClassItemSetting);

        C_ClassItemSetting = null;
    }

    /// <summary>
    /// アイテム取得時の処理
    /// </summary>
    /// <param name="ItemName">アイテム名称</param>
    protected override void Item_GetItemZoomStart(string ItemName)
    {
        // 各ステージ単位処理
        switch (ItemName)
        {
            case ("st05_Battery1"):
                // Battery1 first closes any open zoom with Solo, then opens its own zoom and plays
                // kati1; the other cases open their zoom directly.
                GC.C_ItemManager.BaseZoomEnd("Solo");
                GC.C_TalkingManager.TalkingStart("st5_04", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st05_BatteryS", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                GC.C_AudioManager._SE_Play("kati1");
                break;

            case ("st05_Clock"):
                GC.C_TalkingManager.TalkingStart("st5_03", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st05_ClockS", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;

            case ("st05_Gum"):
                GC.C_TalkingManager.TalkingStart("st5_05", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st05_Gum", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;

            case ("st05_Light1"):
                GC.C_TalkingManager.TalkingStart("st5_02", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st05_LightS", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;

            // Battery2 and Light2 have no case here, so calling this method with those names does
            // nothing.
            case ("st00_Key"):
                GC.C_TalkingManager.TalkingStart("st5_12", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st00_Key", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
        }
    }

    /// <summary>
    /// アイテム取得時のアイテム表示削除等処理
    /// </summary>
    /// <param name="ItemName">アイテム名称</param>
    protected override void Item_ItemGet(string ItemName)
    {
		// When the add fails, the method returns before BaseZoomEnd and before any object is
		// removed.
		bool blGet = GC.C_ItemManager.BaseItemGet(ItemName);  //blGet・・・アイテム取得成功時true
        
        //アイテム追加失敗時は処理スルー
        if (!blGet) {
            return;
        }
        
        GC.C_ItemManager.BaseZoomEnd("Solo");              //アイテムズーム終了処理(Solo引数はズーム追加しない状態で終了する処理)


        // 表示させているアイテムオブジェクトを非表示にする。
        switch (ItemName)
        {
            case ("st05_Battery1"):
                // Gaining Battery1 also removes st05_Clock from the items.
                GC.C_ItemManager._ItemDellete("st05_Clock");
                break;

            case ("st05_Clock"):
                // Removes the view object spawned by Floor1_View3; Gum and Light1 below are zoom
                // objects from bg5_ZoomDesk.
                Destroy(C_InstObj_Stage.goClock);
                break;
                
            case ("st05_Gum"):
                Destroy(C_InstObj_Zoom.goGum);
                break;

            case ("st05_Light1"):
                Destroy(C_InstObj_Zoom.goLight);
                break;

            case ("st05_Light2"):
                // Light2 removes nothing; it starts talk st5_08 and reopens the LightS zoom with
                // empty callback and name strings.
                GC.C_TalkingManager.TalkingStart("st5_08", false);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st05_LightS", MyDataType.ITEM_ICON_ZOOM_DEPTH, "", "");
                break;

            case ("st00_Key"):
                // goKumoNet is one shared slot for both the net and the key object; once boKumoNet
                // is false, it is only ever given the key object.
                Destroy(C_InstObj_Stage.goKumoNet);
                break;
        }


    }
    #endregion


    /// <summary>
    /// 移動オブジェクトクリック時処理
    /// </summary>
    /// <param name="TouchObjName">クリックされたオブジェクト名</param>
    protected override void ObjTouchEvent(string TouchObjName) {

        switch (TouchObjName)
        {
            case ("kumoneto"):
                // The net reacts only once: the flag drops, the net object is destroyed, and if
                // the key is still uncollected the key object takes its slot.
                if (boKumoNet) {
                    boKumoNet = false;
                    Destroy(C_InstObj_Stage.goKumoNet);
                    if (!GC.C_ItemManager._ItemGetFlgReturn("st00_Key")) { C_InstObj_Stage.goKumoNet = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg10_key", GC.C_BassGameManager.TfBasePanel1_Vies); }
                }
                break;
        }
    }

    /// <summary>
    /// 移動オブジェクトクリック時処理
    /// </summary>
    /// <param name="TouchObjName">クリックされたオブジェクト名</param>
    protected override void ZoomObjTouchEvent(string TouchObjName)
    {

        switch (TouchObjName)
        {
            case ("st05_Battery1"):

                // With Gum selected, Battery1 and Gum are removed and Battery2 is granted directly
                // through BaseItemGet with true, then kati2 plays; without Gum, nothing happens.
                if (GC.C_ItemManager._ItemSelectFlgReturn("st05_Gum"))
                {
                    GC.C_ItemManager._ItemDellete("st05_Battery1");
                    GC.C_ItemManager._ItemDellete("st05_Gum");
                    GC.C_ItemManager.BaseItemGet("st05_Battery2", true);
                    GC.C_AudioManager._SE_Play("kati2");
                    

                }
                break;

            case ("st05_Light1"):

                // With Battery1 selected, this only gives talk st5_06 and a debug log; with
                // Battery2 selected, both Light1 and Battery2 are removed and Light2 is granted.
                // The Battery1 check is made first.
                if (GC.C_ItemManager._ItemSelectFlgReturn("st05_Battery1"))
                {
                    Debug.Log("会話表示+st5_06");
                    GC.C_TalkingManager.TalkingStart("st5_06", true);

                }
                else if (GC.C_ItemManager._ItemSelectFlgReturn("st05_Battery2"))
                {
                    GC.C_ItemManager._ItemDellete("st05_Light1");
                    GC.C_ItemManager._ItemDellete("st05_Battery2");
                    GC.C_ItemManager.BaseItemGet("st05_Light2", true);
                }
                break;
        }
    }

    /// <summary>
	/// アニメーション終了時処理
    /// </summary>
    /// <param name="AnimeType">アニメーションゲームオブジェクト名</param>
    #region ========== Game内関連の処理  ==========
    protected override void GameAnimationEnd(string AnimeType) {
        //　アニメーション　種類分け
        switch (AnimeType)
        {
            case "BoogirNigeta": // 不審者逃走後の処理
                // Clears MsButtonFlg, hands the view holder to _InstantiateObjectSDestroy and
                // starts talk st4_06.
                BtnActController.MsButtonFlg = false;
                CMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
                GC.C_TalkingManager.TalkingStart("st4_06", false);
                break;
        }
    }

    /// <summary>
    /// ロゴ → ステージ　アニメーション　Award処理
    /// </summary>
    protected override void Awake_LogoAnimeEnd()
    {
        // Only the footer changes here; no talk is started.
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }

    /// <summary>
    /// 会話表示時のイベント
    /// </summary>
    /// <param name="EventType"> イベントネーム</param>
    protected override void TakingEventStart(string EventType)
    {
        switch (EventType)
        {
            case "Ev_01":   // ダイアリー表示時処理
                InstanceBlackEffectStart("StartClear", 2f, 0f, 1f);
                break;
        }
    }
    #endregion


    #region ========== Boogie ==========
    #endregion


    #region ========== BOILER ==========
    /// <summary>
    /// ボイラー関連のイベント作成
    /// </summary>
    /// <param name="Type">処理内容</param>
    protected override void bg8_Door(string Type)
    {
        switch (Type)
        {
            case "OpenRock":
                // Only OpenRock is handled; other door events do nothing in this stage.
                GC.C_TalkingManager.TalkingStart("st5_13", false);
                break;
        }
    }
    #endregion

    #region ========== ビーカー関連のイベント ==========
    /// <summary>
    /// ビーカーのズーム処理
    /// </summary>
    /// <param name="Type">ビーカーのタイプ</param>
    protected override void bg5_ZoomBreaker(string Type)
    {
        switch (Type)
        {
            case "Zoom":
                // The diary spawns on the zoom panel only while bl_Diary_ViewFlg is set, and goes
                // into the zoom holder so ZoomSwitchUpdate clears it.
                if (GC.C_BassGameManager.bl_Diary_ViewFlg)
                {
                    //効果音：メニュー画面の操作音
                    GC.C_AudioManager._SE_SetData("tuika", false, 1.0f, false);
                    C_InstObj_Zoom.goSt00_Diary = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_Diary", GC.C_BassGameManager.TfBasePanel3_Zm);
                }
                break;
        }
    }

    #endregion
    protected override void bg5_ZoomDesk(string Type)
    {
        switch (Type)
        {
            case "Zoom":
                // On Zoom, the light spawns if st05_Light1 is uncollected, and the gum spawns
                // hidden if st05_Gum is uncollected so the drawer cases can show or hide it.
                if (!GC.C_ItemManager._ItemGetFlgReturn("st05_Light1")) { C_InstObj_Zoom.goLight = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg5_Zoom_light", GC.C_BassGameManager.TfBasePanel3_Zm); }
                if (!GC.C_ItemManager._ItemGetFlgReturn("st05_Gum")) {  //まだ引き出しからガムを取っていない状態ならガムを生成
                    C_InstObj_Zoom.goGum = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg5_Zoom_gum", GC.C_BassGameManager.TfBasePanel3_Zm); 
                    C_InstObj_Zoom.goGum.SetActive(false);  //ガムを非表示
                }

                break;

            case "hikidashi_Open":
                if (!GC.C_ItemManager._ItemGetFlgReturn("st05_Gum")) {  //引き出しを開けた時、まだガムを取っていないかを調べる
                    // Open and Close toggle the gum spawned by the Zoom case, so they expect that
                    // case to have run in the current zoom and set goGum.
                    C_InstObj_Zoom.goGum.SetActive(true);
                }
                break;
                
            case "hikidashi_Close":
                if (!GC.C_ItemManager._ItemGetFlgReturn("st05_Gum")) {  //引き出しを閉じた時、まだガムを取っていないかを調べる
                    C_InstObj_Zoom.goGum.SetActive(false);
                }
                break;

            case "kinko":
                break;
        }
    }

    /// <summary>
    /// 移動ボタンを押した時のリセット処理
    /// </summary>
    protected override void ViewSwitchUpdate()
    {
        // A view change stops all iTween tweens and hands only the view holder to
        // _InstantiateObjectSDestroy; zoom objects stay until ZoomSwitchUpdate.
        GC.C_BassGameManager.boTalkFlg = false; // キャラ会話フラグOFF
        iTween.Stop();
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);

        // フッター管理
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }

    /// <summary>
    /// ズーム画面を移動した時処理
    /// </summary>
    protected override void ZoomSwitchUpdate()
    {
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
    }

    #region ========== View画面　クリック処理関連 ==========
    /// <summary>
    /// 背景１
    /// </summary>

    protected override void Floor1_View3()
    {
        // The clock object appears until st05_Clock is collected; Item_ItemGet destroys it on
        // pickup.
        if (!GC.C_ItemManager._ItemGetFlgReturn("st05_Clock")) { C_InstObj_Stage.goClock = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg9_Clock", GC.C_BassGameManager.TfBasePanel1_Vies); }
    }

    /// <summary>
    /// Turns the smoke on, allows view movement again and sets the footer back to ViewMove.
    /// </summary>
    protected override void Floor1_View0()
    {
        Bass_ViewSmoke(true);
        GC.C_BaseViewManager._blViewMoveFlg = true;
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }

    protected override void Floor0_View2()
    {
        // With blFloor0SwitchFlg off, this hides the smoke and spawns Chika_Dakunesu, but unlike
        // Floor0_View0 it leaves the footer and _blViewMoveFlg unchanged.
        if (!GC.C_BassStage.blFloor0SwitchFlg) { Bass_ViewSmoke(false); C_InstObj_Stage.goDauknesu = CMethod._ObjectInstanceStartRetrun("GameMain/Common/Chika_Dakunesu", GC.C_BassGameManager.TfBasePanel1_Vies); }
    }


    protected override void Floor0_View0()
    {
        // With blFloor0SwitchFlg on, this shows the net while boKumoNet is true, otherwise the key
        // until st00_Key is collected, otherwise nothing. With the flag off, it blocks view
        // movement, sets the footer to NotButton and spawns Chika_Dakunesu.
        if (GC.C_BassStage.blFloor0SwitchFlg) {
            if (boKumoNet) {
                C_InstObj_Stage.goKumoNet = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg10_net", GC.C_BassGameManager.TfBasePanel1_Vies);
            }
            else if (!GC.C_ItemManager._ItemGetFlgReturn("st00_Key")) {
                C_InstObj_Stage.goKumoNet = CMethod._ObjectInstanceStartRetrun("GameMain/Stage05/st5_bg10_key", GC.C_BassGameManager.TfBasePanel1_Vies);
            }
        }
        else
        {
            Bass_ViewSmoke(false);
            GC.C_BaseViewManager._Footer_Change("NotButton", "", "");
            GC.C_BaseViewManager._blViewMoveFlg = false;
            C_InstObj_Stage.goDauknesu = CMethod._ObjectInstanceStartRetrun("GameMain/Common/Chika_Dakunesu", GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }
    #endregion


    #region ======================== 各ステージごとで生成するオブジェクトオブジェクト配置 ===============
    /// <summary>
    /// Stage内で生成・使用するオブジェクトのプロパティ
    /// ゲーム起動中は消えない処理を記載。
    /// </summary>
    private class ClassInstantiateObjectEf
    {
        public GameObject goEf_Black { get; set; }
    }

    /// <summary>
    /// Stage内で生成・使用するオブジェクトのプロパティ
    /// ステージ開始→ステージクリアーまでの間で利用できるもの 
    /// </summary>
    private class ClassInstantiateStageObj
    {
        /// <summary>
        /// goKumoNet is shared by the net and the key object, so one Destroy call on it removes
        /// whichever is shown.
        /// </summary>
        public GameObject goClock { get; set; }
        public GameObject goKumoNet { get; set; }
        public GameObject goKey { get; set; }
        public GameObject goDauknesu { get; set; }
    }

    /// <summary>
    /// ズーム画面で生成するオブジェクトのプロパティ
    /// </summary>
	private class ClassInstantiateStageZoomObj
	{
		/// <summary>
		/// goGum is created inactive and switched on and off by the drawer cases in bg5_ZoomDesk.
		/// </summary>
		public GameObject goGum { get; set; }
		public GameObject goLight { get; set; }
        public GameObject goSt00_Diary { get; set; }
	}
	#endregion
}
