/*
 * Runs stage 10 through string-keyed handlers for touches, item pickups, talk events, finished
 * fades or waits, and view or zoom switches. Progress lives in mintEventCount (0 at start, then
 * 10, 11, 12, 15, 20 and 30), which gates what each handler and each view spawner does. Many steps
 * chain by name: a fade or WaitTimeEvent is given a key that later arrives in GameAnimationEnd,
 * which runs the next step. Spawned objects are kept in three holder objects, which are cleared on
 * view and zoom switches and on destroy. The finale stores stEndType as "True" when st10_Diary is
 * held, or "Normal" otherwise, then loads Scene_Ending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyLibrary;

public class Stage10 : BassStage
{
    #region 親・ステージオブジェクト用
    //  ステージ10用オブジェクト管理クラス
    private ClassInstantiateStageObj C_InstObj_Stage = new ClassInstantiateStageObj();

    /// <summary>
    /// Holds every object this stage spawns into the view panel. Each slot is filled by a view
    /// spawner or event handler and reset by MyMethod._InstantiateObjectSDestroy. Ev8_Ef_st and
    /// End_Ef_St write goTempObj straight after that reset, so they rely on the holder still being
    /// usable afterwards.
    /// </summary>
    private class ClassInstantiateStageObj
    {
        /// <summary>
        /// Key
        /// </summary>
        public GameObject goKey { get; set; }
        /// <summary>
        /// bg12_Nurse
        /// </summary>
        public GameObject gobg12_Nurse { get; set; }
        /// <summary>
        /// Mesu
        /// </summary>
        public GameObject goMesu { get; set; }
        /// <summary>
        /// Rezor
        /// </summary>
        public GameObject goRezor { get; set; }
        /// <summary>
        /// lighter
        /// </summary>
        public GameObject goLighter { get; set; }
        /// <summary>
        /// st10_Diary
        /// </summary>
        public GameObject gost10_Diary { get; set; }
        /// <summary>
        /// st10_Boogie
        /// </summary>
        public GameObject goBoogie { get; set; }
        /// <summary>
        /// TempObj
        /// </summary>
        public GameObject goTempObj { get; set; }
        /// <summary>
        /// bg8_Fire
        /// </summary>
        public GameObject gobg8_Fire { get; set; }
        /// <summary>
        /// bg8_Mizu
        /// </summary>
        public GameObject gobg8_Mizu { get; set; }
        /// <summary>
        /// bg8_Oile
        /// </summary>
        public GameObject gobg8_Oile { get; set; }
        /// <summary>
        /// st00_Diary
        /// </summary>
        public GameObject goSt00_Diary { get; set; }
    }

    #endregion

    #region 親・演出用オブジェクト管理
    //  演出用オブジェクト管理クラス
    private ClassInstantiateObjectEf C_InstObj_Ef = new ClassInstantiateObjectEf();

    /// <summary>
    /// Fade overlays for this stage. Only goEf_White is assigned here, and only for the moment
    /// before Scene_Ending is loaded.
    /// </summary>
    private class ClassInstantiateObjectEf
    {
        /// <summary>
        /// 演出用ブラック
        /// </summary>
        public GameObject goEf_Black { get; set; }
        /// <summary>
        /// 演出用ホワイト
        /// </summary>
        public GameObject goEf_White { get; set; }
    }
    #endregion

    #region 親・ズーム画面用オブジェクト管理
    // ズーム画面用オブジェクト管理クラス
    private ClassInstantiateStageZoomObj C_InstObj_Zoom = new ClassInstantiateStageZoomObj();
    /// <summary>
    /// Zoom-view objects. The holder is reset in StageOnDestroy and in ZoomSwitchUpdate.
    /// </summary>
    private class ClassInstantiateStageZoomObj
    {
        /// <summary>
        /// goKey
        /// </summary>
        public GameObject goKey { get; set; }
        /// <summary>
        /// goKeyBlock
        /// </summary>
        public GameObject goKeyBlock { get; set; }
        /// <summary>
        /// gobin
        /// </summary>
        public GameObject goBin { get; set; }
        /// <summary>
        /// gosetyakuzai
        /// </summary>
        public GameObject goSetyakuzai { get; set; }
    }
    #endregion
    /// <summary>
    /// Face switcher on the character currently held in goTempObj. It is fetched in Ev8_Ef_st and
    /// again in Ev_11_Ef_st, because the object it belonged to is destroyed. Ev_09 and the Fc_*
    /// events dereference it, so they need one of those steps to have run first.
    /// </summary>
    private CharaFaceChange_2 m_CharaFaceChange_2;

    /// <summary>
    /// True only when no character of the Gallery data string is '0'. Kasaihoutiki reads it to
    /// decide whether the last diary appears.
    /// </summary>
    bool bl_st10DiaryLock = false;
    /// <summary>
    /// Set when oil is thrown on the Boogie and cleared when the lighter is used on it. While it is
    /// true, Floor1_View2 re-creates the oil object on each entry.
    /// </summary>
    bool bl_bg8_OileBusya = false;

    /// <summary>
    /// Counts nurse lines. Only the values 0 and 1 produce speech; after that, a touch still plays
    /// the sound and the shake.
    /// </summary>
    int SerifuCount;

    #region 親・オブジェクト破棄
    protected override void StageOnDestroy()
    {
        // Drops the face-switcher reference, then resets all three holders.
        m_CharaFaceChange_2 = null;

        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Ef);
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
    }
    #endregion 親・オブジェクト破棄

    #region 日記のロック状態チェック
    /// <summary>
    /// ギャラリーがすべて解放されていれば日記を出す
    /// </summary>
    void CheckDiaryLock()
    {
        // Example: the string "1101" hits '0' at index 2, so the method returns false early. The
        // string "111" finishes the loop and gives true.
        string stLock = GC.C_GameDataManager._ReturnGameData("Gallery");
        for (int i = 0; i < stLock.Length; i++)
        {
            if (stLock[i] == '0')
            {
                bl_st10DiaryLock = false;
                return;
            }
        }
        bl_st10DiaryLock = true;
    }
    #endregion

    #region 親・各画面初期設定
    /// <summary>
    /// Sets the hint limit to 3 and the floor flags this stage starts with. blFloor0OpenBoiler is
    /// assigned twice, and the later value true is the one that stays.
    /// </summary>
    protected override void AwakeStage()
    {
        GC.C_BassGameManager.IntHintMAX = 3;

        blFloor2Move = true;
        blFloor1Move = true;
        blFloor0Move = true;
        blFloor0OpenBoiler = false;
        blFloor0SwitchFlg = true;
        blFloor0OpenBoiler = true;
        bl_bg10_DaktFutaOpen = true;
        bg1_Concent_ViewFlg = false;

        // Registers the looping "tamuro" sound. ViewSwitchUpdate and Kasaihoutiki stop it;
        // IE_BoogieDeruderu and Floor1_View2 play it again.
        GC.C_AudioManager._SE_SetData("tamuro", true, 1, true);
    }
    /// <summary>
    /// The items must be registered before anything can be picked up. The sounds must be registered
    /// before the later _SE_Play calls that name them. The diary lock is computed here once and
    /// again in Item_DiaryGet.
    /// </summary>
    protected override void StartStage()
    {
        //  アイテム・スタート時の処理
        Item_StartSetClass();

        // Clears the footer buttons while the title logo plays. Awake_LogoAnimeEnd later restores
        // "ViewMove".
        GC.C_BaseViewManager._Footer_Change("", "", "");
        GC.C_BaseViewManager.setFloorViewNo(1, 2);

        GC.C_AudioManager._SE_SetData("can", true, 1, false);
        GC.C_AudioManager._SE_SetData("lighter", true, 1, false);
        GC.C_AudioManager._SE_SetData("fire2", true, 1, false);
        GC.C_AudioManager._SE_SetData("water", true, 1, false);
        GC.C_AudioManager._SE_SetData("bar", true, 1, false);
        GC.C_AudioManager._SE_SetData("kabe", true, 1, false);

        // The logo prefab path is built from the stage number. For stage 10 it becomes
        // "GameMain/TitleLogo/Logo_St10".
        MyMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo, GC.C_BassGameManager.TfBasePanel7_EffcAll);
        CheckDiaryLock();

        mintEventCount = 0;

    }
    /// <summary>
    /// Removes the st00 diary from the view if it is shown. It then re-reads Gallery, so
    /// bl_st10DiaryLock matches the data as it is now.
    /// </summary>
    protected override void Item_DiaryGet()
    {
        if (null != C_InstObj_Stage.goSt00_Diary) {
            Destroy(C_InstObj_Stage.goSt00_Diary);
            C_InstObj_Stage.goSt00_Diary = null;
        }
        CheckDiaryLock();
    }
    #endregion

    #region 親・アイテム関連クラス設置
    /// <summary>
    /// Fills exactly ITEM_COUNT_MAX (5) slots. The post-increment on count writes indices 0 through
    /// 4, so adding a sixth item needs the maximum raised, or the array index overflows. Each entry
    /// pairs an item name with its zoom prefab, its icon and the talk key that
    /// Item_GetItemZoomStart also uses.
    /// </summary>
    private void Item_StartSetClass()
    {
        GC.C_ItemManager.ITEM_COUNT_MAX = 5;
        ClassItemSetting[] temp = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
        for (int a = 0; a < GC.C_ItemManager.ITEM_COUNT_MAX; a++)
        {
            temp[a] = new ClassItemSetting();
        }

        int count = 0;

        Set_ClassItemSetting_Data(ref temp[count++],"st10_Mesu",                   "GameMain/ItemZoom/ItemZoom_st10_Mesu",
                                                                                "GameMain/ItemIcon/IconItem_st10_Mesu", "st10_03");

        Set_ClassItemSetting_Data(ref temp[count++], "st10_Lighter",              "GameMain/ItemZoom/ItemZoom_st10_Lighter",
                                                                                "GameMain/ItemIcon/IconItem_st10_Lighter", "st10_04");

        Set_ClassItemSetting_Data(ref temp[count++], "st10_Oil",                  "GameMain/ItemZoom/ItemZoom_st10_Oil",
                                                                                "GameMain/ItemIcon/IconItem_st10_Oil", "st10_02");
        Set_ClassItemSetting_Data(ref temp[count++], "st10_Diary",                "GameMain/ItemZoom/ItemZoom_st10_Diary",
                                                                                 "GameMain/ItemIcon/IconItem_st10_Diary", "st10_20");
        Set_ClassItemSetting_Data(ref temp[count++], "st00_Key",                  "GameMain/ItemZoom/ItemZoom_st00_Key",
                                                                                 "GameMain/ItemIcon/IconItem_st00_Key", "st10_09");

        // Hands the array to the item manager. Setting temp to null afterwards only drops this
        // method's local reference.
        GC.C_ItemManager.SetItemClass(temp);
        temp = null;
    }
    #endregion


    #region animationイベント
    #region 親・オープニング

    protected override void Awake_LogoAnimeEnd()
    {
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }
    #endregion
    #endregion

    #region 親・アイテムイベント

    /// <summary>
    /// Plays the item's talk line and opens its zoom prefab. Each call passes "Item_ItemGet" and
    /// the item name, the same pair that Item_ItemGet handles. An unknown name does nothing.
    /// </summary>
    protected override void Item_GetItemZoomStart(string ItemName)
    {
        switch (ItemName)
        {
            case "st10_Mesu":
                GC.C_TalkingManager.TalkingStart("st10_03", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st10_Mesu", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
            case "st10_Lighter":
                GC.C_TalkingManager.TalkingStart("st10_04", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st10_Lighter", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
            case "st10_Oil":
                GC.C_TalkingManager.TalkingStart("st10_02", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st10_Oil", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
            case "st10_Diary":
                GC.C_TalkingManager.TalkingStart("st10_20", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st10_Diary", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
            case "st00_Key":
                GC.C_TalkingManager.TalkingStart("st10_09", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st00_Key", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
                break;
        }
    }
    protected override void Item_ItemGet(string ItemName)
    {
        // When BaseItemGet reports false, no object is removed and no progress changes.
        bool blget = GC.C_ItemManager.BaseItemGet(ItemName, false);
        if (!blget) { return; }                 //  getフラグがTRUE出なかった時処理終了
        // An item taken from its zoom view closes only that zoom ("Solo"). The key case below
        // closes all zooms.
        if (GC.C_ItemManager.blPlayZoomFlg)    // ズーム時にゲットしたななら
        {
            GC.C_ItemManager.BaseZoomEnd("Solo");
        }

        switch (ItemName)
        {
            case "st10_Mesu":
                Destroy(C_InstObj_Stage.goMesu);
                break;
            case "st10_Lighter":
                Destroy(C_InstObj_Stage.goLighter);
                break;
            // Oil has no world object to remove, because Ev_02 grants it straight from the nurse.
            case "st10_Oil":
                break;
            case "st10_Diary":
                Destroy(C_InstObj_Stage.gost10_Diary);
                break;
            case "st00_Key":
                // The black fade returns "KeyGet_Ef_" to GameAnimationEnd, which starts talk
                // st10_10. StopMove runs both before and after the view is reset to the current
                // floor and view.
                InstanceBlackEffectStart("KeyGet_Ef_", 2, 1, 0); 
                StopMove();                
                GC.C_ItemManager.BaseZoomEnd("ALL");
                //  そのあと現在の画面に戻る
                GC.C_BaseViewManager.setFloorViewNo(GC.C_BassGameManager.intFloorNo, GC.C_BassGameManager.intViewNo);                
                StopMove();
                // Step 15 opens the Boogie fight. BoogieTouch accepts items only at this value,
                // and the view and zoom handlers manage the Boogie respawn timer only at this
                // value.
                mintEventCount = 15;
                // Stays true until the "Chinka" step sets it back to false.
                GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;
                break;
        }

        // Raises progress to 10 once st10_Mesu, st10_Lighter and st10_Oil are all held. The "10 >"
        // guard keeps later steps from dropping back. Example: count 0 plus the last of the three
        // gives 10. After the key, count is already 15, so it is left alone.
        if ((10 > mintEventCount) && GC.C_ItemManager._ItemGetFlgReturn("st10_Mesu") && GC.C_ItemManager._ItemGetFlgReturn("st10_Lighter") && GC.C_ItemManager._ItemGetFlgReturn("st10_Oil"))
        {
            mintEventCount = 10;
        }
	}
    #endregion

    #region 親・タッチされたときの反応
    protected override void ObjTouchEvent(string TouchObjName)
	{
		switch (TouchObjName)
		{
            // Works only while st10_Mesu is the selected item. It sets the break flag that
            // Floor1_View3 checks, so the lighter reappears on later visits until it is taken.
            case "Rezor_Open":
				if (GC.C_ItemManager._ItemSelectFlgReturn("st10_Mesu"))
				{
                    GC.C_AudioManager._SE_Play("bar");
					bk_st10_RezorBreakFlg = true;
                    C_InstObj_Stage.goLighter = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg9_lighter", GC.C_BassGameManager.TfBasePanel1_Vies);
				}
				break;
		}
	}
	#endregion

	#region ブギー関連のイベント
	protected override void BoogieTouch(string BoogieType)
	{
		switch (BoogieType)
		{
            // Before step 15, every touch gives line st10_11. At step 15 the fight needs two uses
            // in order: oil while it is selected, then the lighter once bl_bg8_OileBusya is set.
            case "bg8_BoogieS":
                // BoogieをTOUCHしたら
                if (mintEventCount == 15)
                {
                    if (GC.C_ItemManager._ItemSelectFlgReturn("st10_Oil"))
					{
						// Oil is deleted from the inventory here, so on a later touch this branch
						// no longer matches and the lighter branch can run.
						bl_bg8_OileBusya = true;
						GC.C_AudioManager._SE_Play("can");
                        C_InstObj_Stage.gobg8_Oile = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg8_oile", GC.C_BassGameManager.TfBasePanel1_Vies);
						GC.C_ItemManager._ItemDellete("st10_Oil");
					}
					else if (bl_bg8_OileBusya && GC.C_ItemManager._ItemSelectFlgReturn("st10_Lighter"))
					{
						StopMove();
                        // The oil object is destroyed and the flag cleared before the fire starts,
                        // so Floor1_View2 will not re-create the oil.
                        Destroy(C_InstObj_Stage.gobg8_Oile);
                        C_InstObj_Stage.gobg8_Oile = null;
                        bl_bg8_OileBusya = false;
                        GC.C_ItemManager._ItemDellete("st10_Lighter");
						GC.C_AudioManager._SE_Play("lighter");
						// "FireFire" reaches GameAnimationEnd once the lighter sound's length has
						// passed, so the fire starts after the click finishes.
						WaitTimeEvent("FireFire", GC.C_AudioManager._SE_ReturnAudioLength("lighter"));
					}
					else
					{
						GC.C_TalkingManager.TalkingStart("st10_11", false);
					}
				}
				else
                {
                    GC.C_TalkingManager.TalkingStart("st10_11", false);
                }
				break;
		}
	}
    #endregion

    #region タイムスケール再生が終了した際
    protected override void GameAnimationEnd(string AnimeType)
    {
        switch (AnimeType)
        {
            // Spawns the fire offset to y -568 and tells the Boogie to run. The chain continues
            // with "BoogirNigeta", then "Kasaihoutiki", then "Chinka".
            case "FireFire":
                GC.C_AudioManager._SE_Play("fire2");
                C_InstObj_Stage.gobg8_Fire = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg8_fire", GC.C_BassGameManager.TfBasePanel1_Vies, Vector3.one,  new Vector3(0, -568, 0));
                C_InstObj_Stage.goBoogie.GetComponent<bg8_Boogie>().Nigeru();
                break;
            // Second half of the mirror event started by Ev_05. It closes all zooms, restores the
            // current view, then fades back with the start and end values swapped (1, 0).
            case "Ev5_Ef_St":
                InstanceBlackEffectStart("Ev5_Ef_Ed", 1, 1, 0);
                GC.C_ItemManager.BaseZoomEnd("ALL");
                //  そのあと現在の画面に戻る
                GC.C_BaseViewManager.setFloorViewNo(GC.C_BassGameManager.intFloorNo, GC.C_BassGameManager.intViewNo);
                StopMove();
                break;
            // Step 12 is reached once the mirror fade has finished. The footer comes back and talk
            // st10_07 begins.
            case "Ev5_Ef_Ed":
                mintEventCount = 12;
                GC.C_BaseViewManager._Footer_Change_Active(true);
                StopMove();
                GC.C_TalkingManager.TalkingStart("st10_07", false);
                break;
            // Swaps the bgm01 loop for bgm02 and returns view-move control after the fade started
            // by Ev_05_1.
            case "Ev_05_1_End":
                GC.C_AudioManager._BGM_Destroy(new string[] { "bgm01" });
                GC.C_AudioManager._BGM_Play("bgm02");
                GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
                BtnActController.MsButtonFlg = true;
                break;
            case "KeyGet_Ef_":
                GC.C_TalkingManager.TalkingStart("st10_10", false);
                break;
            // The Boogie is destroyed and unused assets are unloaded. After a 0.2 second wait,
            // "Kasaihoutiki" runs.
            case "BoogirNigeta":
                Destroy(C_InstObj_Stage.goBoogie);
                C_InstObj_Stage.goBoogie = null;
                Resources.UnloadUnusedAssets();
                WaitTimeEvent("Kasaihoutiki", 0.2f);
                break;
            case "Kasaihoutiki":
                GC.C_AudioManager._SE_Stop("tamuro");
                // Calls Chinka on the fire while the water object plays. The last diary spawns
                // only when every gallery entry is unlocked.
                C_InstObj_Stage.gobg8_Fire.GetComponent<st10_bg8_Fire>().Chinka();
                GC.C_AudioManager._SE_Play("water");
                C_InstObj_Stage.gobg8_Mizu = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg8_Mizu", GC.C_BassGameManager.TfBasePanel1_Vies);
                if (bl_st10DiaryLock) {
                    C_InstObj_Stage.gost10_Diary = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg8_lastDiary", GC.C_BassGameManager.TfBasePanel1_Vies);
                }
                break;
            // Removes the fire and the water and moves progress to 20. From 20 on, Floor1_View2 no
            // longer spawns a Boogie. View moves are locked while talk st10_12 plays.
            case "Chinka":
                GC.C_AudioManager._SE_Stop("fire2");
                GC.C_AudioManager._SE_Stop("water");
                Destroy(C_InstObj_Stage.gobg8_Fire);
                C_InstObj_Stage.gobg8_Fire = null;
                Destroy(C_InstObj_Stage.gobg8_Mizu);
                C_InstObj_Stage.gobg8_Mizu = null;
                Resources.UnloadUnusedAssets();
                mintEventCount = 20;
                GC.C_BassGameManager.After_this_fight_was_over_I_marry = false;
                GC.C_BaseViewManager._blViewMoveFlg = false;
                GC.C_TalkingManager.TalkingStart("st10_12", false);
                break;
            case "EXIT_BoogieView":
                GC.C_AudioManager._SE_SetData("asioto", false, 1, false);
                GC.C_TalkingManager.TalkingStart("st10_14", false);
                break;
            case "st10_Catin_End":
                GC.C_TalkingManager.TalkingStart("st10_14_5", false);
                break;
            // Ends the fight. Its sounds are released, bgm05 fades, and a black fade runs to
            // "Ev8_Ef_st".
            case "RastBattalEnd":
                GC.C_AudioManager._SE_Destroy(new string[] { "zan", "voice6" });
                GC.C_AudioManager._BGM_EffectStop("bgm05", 1);
                InstanceBlackEffectStart("Ev8_Ef_st", 1.5f, 0, 1);
                break;
            case "BoogieYarareta":
                GC.C_AudioManager._SE_Play("voice6");
                C_InstObj_Stage.goBoogie.GetComponent<st00_Boogie>().AnimeCheng("Yarareta");
                break;
            // While the screen is black, the old background and every stage object are replaced by
            // Child_bg8_Taore. Its face switcher is captured here so the Fc_* events and Ev_09 can
            // use it.
            case "Ev8_Ef_st":
                Destroy(C_InstObj_View.goBgObj);
                C_InstObj_View.goBgObj = null;
                GC.C_AudioManager._BGM_Destroy(new string[] { "bgm05" });
                MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
                Resources.UnloadUnusedAssets();
                C_InstObj_Stage.goTempObj = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/Child_bg8_Taore", GC.C_BassGameManager.TfBasePanel1_Vies);
                m_CharaFaceChange_2 = C_InstObj_Stage.goTempObj.GetComponent<CharaFaceChange_2>();
                GC.C_AudioManager._BGM_SetData("bgm04", false, 1, true);
                GC.C_AudioManager._BGM_Play("bgm04");
                InstanceBlackEffectStart("Ev8_Ef_End", 1.5f, 1, 0);
                break;
            case "Ev8_Ef_End":
                GC.C_TalkingManager.TalkingStart("st10_15", false);
                break;
            // Replaces goTempObj with the close-up face object. m_CharaFaceChange_2 must be
            // fetched again, because the previous object was just destroyed.
            case "Ev_11_Ef_st":
                Debug.Log("Ev_11_Ef_st");
                Destroy(C_InstObj_Stage.goTempObj);
                C_InstObj_Stage.goTempObj = null;
                C_InstObj_Stage.goTempObj = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/Child_Zoom_Fase", GC.C_BassGameManager.TfBasePanel1_Vies);
                m_CharaFaceChange_2 = C_InstObj_Stage.goTempObj.GetComponent<CharaFaceChange_2>();
                break;
            case "Ev_11_Ef_End":
                GC.C_TalkingManager.TalkingStart("st10_18", false);
                break;
            // Builds the ending room (st10_Bg8) while the screen is black. The hint button is
            // hidden and view moves are blocked, so the player stays in this room for the finale.
            case "End_Ef_St":
                Destroy(C_InstObj_View.goBgObj);
                C_InstObj_View.goBgObj = null;
                MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
                GC.C_BassGameManager.goHintButton.SetActive(false);
                GC.C_BaseViewManager._blViewMoveFlg = false;
                C_InstObj_Stage.goTempObj = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_Bg8", GC.C_BassGameManager.TfBasePanel1_Vies);
                InstanceBlackEffectStart("End_Ef_End", 1, 1, 0);
                break;
            case "End_Ef_End":
                BtnActController.MsButtonFlg = true;
                GC.C_BaseViewManager._Footer_Change_Active(true);
                GC.C_BaseViewManager._Footer_Change("", "", "");
                break;
            // Plays "hikari" and fades to white. "GameEnd" follows once that fade finishes.
            case "OPEN_DOOR":
                GC.C_AudioManager._SE_Play("hikari");
                InstanceWhiteEffectStart("GameEnd", 3, 0, 1);
                break;
            // Stops the door animation and removes the room. A white overlay is then shown with
            // its TweenAlpha disabled, so it stays fully drawn while all audio stops and
            // Scene_Ending loads.
            case "GameEnd":
                C_InstObj_Stage.goTempObj.GetComponent<Animation>().Stop("st10_DoorOpen@Open");
                Destroy(C_InstObj_Stage.goTempObj);
                C_InstObj_Stage.goTempObj = null;
                C_InstObj_Ef.goEf_White = MyMethod._ObjectInstanceStartRetrun("Effects/Efect_W", GC.C_BassGameManager.TfBasePanel7_EffcAll);
                C_InstObj_Ef.goEf_White.GetComponent<TweenAlpha>().enabled = false;
                C_InstObj_Ef.goEf_White = null;
                GC.C_AudioManager._Audio_StopALL();
                AppMainManager.AppLoadScene("Scene_Ending");
                break;
        }
    }

    #endregion

    #region 会話イベントが発生した時に発生するイベント
    /// <summary>
    /// Runs named events raised from talk scripts. Most either begin a fade whose key comes back in
    /// GameAnimationEnd, or spawn and remove objects for the fight and the ending.
    /// </summary>
    protected override void TakingEventStart(string EventType)
	{
		switch (EventType)
		{
			case "Ev_01":
                InstanceBlackEffectStart("StartClear", 2, 0, 1);
                break;
            case "Ev_02":
                // Stops running tweens, such as the nurse shake from NurseTouch, before the nurse
                // object is destroyed.
                iTween.Stop();
                Destroy(C_InstObj_Stage.gobg12_Nurse);
                //	ゲットフラグをオンにしとく
                Item_ItemGet("st10_Oil");
                GC.C_TalkingManager.TalkingStart("st10_02", true);
				GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st10_Oil", MyDataType.ITEM_ICON_ZOOM_DEPTH, "FooterButtonClick", "Center");
				break;
			case "Ev_03":
                GC.C_ItemManager.BaseZoomStart("GameMain/Stage10/st10_bg6_Zoom_mirror_Nurse", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				GC.C_TalkingManager.TalkingStart("st10_06_1", false);
				break;
			case "Ev_04":
                GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_View_Bg6_Mirror", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				GC.C_TalkingManager.TalkingStart("st10_06_2", false);
				break;
            // Begins the mirror fade. The step continues in GameAnimationEnd under "Ev5_Ef_St".
            case "Ev_05":
                StopMove();
                InstanceBlackEffectStart("Ev5_Ef_St", 1, 0, 1);
                break;
            case "Ev_05_1":
                InstanceBlackEffectStart("Ev_05_1_End", 1, 1, 0);
                GC.C_AudioManager._BGM_EffectStop("bgm01", 1);
                break;
            // Starts the fight scene. bgm02 is replaced by bgm05 at volume 0.5, and the Boogie is
            // spawned into goBoogie with the "voice1" cry.
            case "Ev_06":
                StopMove();
                GC.C_BaseViewManager._Footer_Change_Active(false);
                GC.C_AudioManager._SE_SetData("voice1", false, 1, false);
                GC.C_AudioManager._BGM_Destroy(new string[] { "bgm02" });
                GC.C_AudioManager._BGM_SetData("bgm05", false, 0.5f, true);
                GC.C_AudioManager._BGM_Play("bgm05");
                C_InstObj_Stage.goBoogie = MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
                GC.C_AudioManager._SE_Play("voice1");
                break;
            case "Ev_07":
                StopMove();
                // Selects st10_Mesu for the player and shows the st10_Catin cut-in with the
                // "asioto" footsteps.
                GC.C_ItemManager.BaseItemIconSelecteOn("st10_Mesu");
                GC.C_AudioManager._SE_Destroy(new string[] { "voice1" });
                C_InstObj_Stage.goTempObj = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_Catin", GC.C_BassGameManager.TfBasePanel1_Vies);
                GC.C_AudioManager._SE_Play("asioto");
                break;
            case "Ev_08":
                GC.C_ItemManager._ItemDellete("st10_Mesu");
                Destroy(C_InstObj_Stage.goTempObj);
                C_InstObj_Stage.goTempObj = null;
                StopMove();
                GC.C_AudioManager._SE_Play("zan");
                // "BoogieYarareta" runs in GameAnimationEnd once the "zan" sound's length has
                // passed.
                WaitTimeEvent("BoogieYarareta", GC.C_AudioManager._SE_ReturnAudioLength("zan"));
                break;
            case "Ev_09":
                StopMove();
                // Step 30 marks the ending. bg8_Door and Floor1_View2 both check for it. The
                // ending type and the face both depend on whether st10_Diary was picked up.
                mintEventCount = 30;
                if (GC.C_ItemManager._ItemGetFlgReturn("st10_Diary"))
                {
                    GC.C_GameDataManager.stEndType = "True";
                    GC.C_TalkingManager.TalkingStart("st10_17", false);
                    m_CharaFaceChange_2.SwitchFace("Ft_01");
                } else {
                    GC.C_GameDataManager.stEndType = "Normal";
                    GC.C_TalkingManager.TalkingStart("st10_16", false);
                    m_CharaFaceChange_2.SwitchFace("Ft_03");
                }
                break;
            case "Ev_10":
                StopMove();
                // Fades to black toward "End_Ef_St" and registers the door and light sounds that
                // the finale plays.
                InstanceBlackEffectStart("End_Ef_St", 1, 0, 1);
                GC.C_AudioManager._SE_SetData("tobira2", false, 1, false);
                GC.C_AudioManager._SE_SetData("hikari", false, 1, false);
                break;
            case "Ev_11":
                StopMove();
                // Enables the alpha tween on the current face object, sets the spot sprite to
                // "spot08" and respawns the Bg8 background.
                C_InstObj_Stage.goTempObj.transform.GetComponent<TweenAlpha>().enabled = true;
                C_InstObj_View.uisSpot.spriteName = "spot08";
                C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg8", GC.C_BassGameManager.TfBasePanel1_Vies);
                StopMove();
                Resources.UnloadUnusedAssets();
				break;
            case "Ev_15":
                StopMove();
                GC.C_AudioManager._BGM_EffectStop("bgm04", 0.7f);
                GC.C_AudioManager._SE_Play("tobira2");
                // Same door opening as the no-diary branch of bg8_Door, reached here through talk
                // instead.
                C_InstObj_Stage.goTempObj.GetComponent<Animation>().Play("st10_DoorOpen@Open");
                break;
            //  顔切り替え
            case "Fc_2":
                m_CharaFaceChange_2.SwitchFace("Ft_02");
                break;
            case "Fc_Z_2":
                m_CharaFaceChange_2.SwitchFace("Ft_02");
                break;
            case "Fc_Z_3":
                m_CharaFaceChange_2.SwitchFace("Ft_03");
                break;
        }
    }
    #endregion
	#region bg8の扉イベント

	protected override void bg8_Door(string Type)
	{
		switch (Type)
		{
			case "OpenRock":
				// At step 30 the st10_Diary holder gets talk st10_19, and the door opens directly
				// only without the diary. Before step 30 the fire sounds are stopped, the fight
				// sounds "zan" and "voice6" are registered, and _intDoorKeyNum is set to 6 before
				// talk st10_13.
				if (mintEventCount == 30)
				{
                    if (GC.C_ItemManager._ItemGetFlgReturn("st10_Diary"))
					{
						GC.C_TalkingManager.TalkingStart("st10_19", false);
					}
					else
					{
						GC.C_AudioManager._BGM_EffectStop("bgm04", 0.7f);
						GC.C_AudioManager._SE_Play("tobira2");
                        C_InstObj_Stage.goTempObj.GetComponent<Animation>().Play("st10_DoorOpen@Open");
					}
				}
				else
				{
                    GC.C_AudioManager._SE_Stop(new string[] { "can", "lighter", "fire2", "water" });
                    GC.C_AudioManager._SE_SetData("zan", false, 1, false);
                    GC.C_AudioManager._SE_SetData("voice6", false, 1, false);
                    MyDataType._intDoorKeyNum = 6;
                    GC.C_TalkingManager.TalkingStart("st10_13", false);
                }
				break;
		}
	}
	#endregion bg8の扉イベント

    #region 親・強制イベント　経過時間により発生させるイベント

    /// <summary>
    /// After 3 seconds it re-creates the Boogie if none exists. The null check keeps an existing
    /// Boogie from being duplicated.
    /// </summary>
    private IEnumerator IE_BoogieDeruderu()
    {
        yield return new WaitForSeconds(3);
        if (null == C_InstObj_Stage.goBoogie)
        {
            GC.C_AudioManager._SE_Play("tamuro");
            C_InstObj_Stage.goBoogie = MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }

    #endregion

    /// <summary>
    /// Runs on every view change. It stops looping sounds and tweens and clears all stage objects.
    /// At step 15 it stops the Boogie timer before restarting it, so only one timer is pending per
    /// change.
    /// </summary>
    protected override void ViewSwitchUpdate()
    {
        GC.C_AudioManager._SE_Stop("tamuro");
        GC.C_BassGameManager.boTalkFlg = false;
        if (mintEventCount == 15)
        {
            StopCoroutine("IE_BoogieDeruderu");
        }
        iTween.Stop();
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");

        if (mintEventCount == 15)
        {
            StartCoroutine("IE_BoogieDeruderu");
        }
    }
    /// <summary>
    /// Clears the zoom objects. At step 15 it starts the Boogie timer so the Boogie returns after
    /// leaving a zoom.
    /// </summary>
    protected override void ZoomSwitchUpdate()
    {
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
        if (mintEventCount == 15)
        {
            StartCoroutine("IE_BoogieDeruderu");
        }
    }
    /// <summary>
    /// At step 15 it cancels the pending timer and removes the Boogie, so it does not stay on
    /// screen during a zoom.
    /// </summary>
    protected override void ZoomInit()
    {
        if (mintEventCount == 15)
        {
            StopCoroutine("IE_BoogieDeruderu");
            if (null != C_InstObj_Stage.goBoogie)
            {
                Destroy(C_InstObj_Stage.goBoogie);
                C_InstObj_Stage.goBoogie = null;
            }
        }
    }
	#region bg6の鏡イベント
	protected override void bg6_Mirror(string Type)
	{
		switch (Type)
		{
			// Swaps bgm02 for a looping bgm01 and moves progress to 11. The footer is hidden while
			// talk st10_06 plays.
			case "Narsu":
				//      BGMスイッチ入れ替え
				GC.C_AudioManager._BGM_Stop("bgm02");
				GC.C_AudioManager._BGM_SetData("bgm01", true, 1, true);
				GC.C_AudioManager._BGM_Play("bgm01");

				mintEventCount = 11;
				GC.C_BaseViewManager._Footer_Change_Active(false);
				GC.C_TalkingManager.TalkingStart("st10_06", false);
				break;
			// Plays the wall sound, opens the mirror-key zoom and switches the footer to "ZoomIn".
			case "Mirror":
                GC.C_AudioManager._SE_Play("kabe");
				GC.C_ItemManager.BaseZoomStart("GameMain/Stage10/st10_bg6_Zoom_mirror_Key", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				GC.C_TalkingManager.TalkingStart("st10_08", true);
				GC.C_BaseViewManager._Footer_Change_Ultra("ZoomIn", "", "");
				break;
		}
	}
	#endregion bg6の鏡イベント

	#region bg12の医者イベント

	protected override void NurseTouch()
	{
        GC.C_AudioManager._SE_Play("nurse");
		// Shakes the nurse for 0.5 seconds with an x amplitude of 0.01 on every touch, whatever
		// the line count.
		iTween.ShakePosition(C_InstObj_Stage.gobg12_Nurse, iTween.Hash("Time", 0.5f, "x", 0.01f));
		switch (SerifuCount)
		{
			case 0:
				GC.C_TalkingManager.TalkingStart("st10_01", false);
				SerifuCount++;
				break;
			case 1:
				GC.C_TalkingManager.TalkingStart("st10_01_1", false);
				SerifuCount++;
				break;
		}
	}
	#endregion bg12の医者イベント

	#region 
	/// <summary>
	/// The bg8 room. At step 15 the timer is cancelled, because the Boogie is spawned directly
	/// below. At step 30 the background is replaced by the st10_Bg8 ending room. Below step 20, a
	/// missing Boogie is spawned with its sound, and the oil object is restored while
	/// bl_bg8_OileBusya is set.
	/// </summary>
	protected override void Floor1_View2()
	{
		if(mintEventCount == 15)
		{
			StopCoroutine("IE_BoogieDeruderu");
		}
		else if(mintEventCount == 30)
		{
			Destroy(C_InstObj_View.goBgObj);
			C_InstObj_View.goBgObj = null;
            GC.C_AudioManager._SE_SetData("tobira2", false, 1, false);
            GC.C_AudioManager._SE_SetData("hikari", false, 1, false);
			C_InstObj_Stage.goTempObj = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_Bg8", GC.C_BassGameManager.TfBasePanel1_Vies);
		}
		if(20 > mintEventCount)
		{
            if (null == C_InstObj_Stage.goBoogie)
            {
                GC.C_AudioManager._SE_Play("tamuro");
                C_InstObj_Stage.goBoogie = MyMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_bg8_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
            }
		}
		if(				bl_bg8_OileBusya){
        C_InstObj_Stage.gobg8_Oile = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg8_oile", GC.C_BassGameManager.TfBasePanel1_Vies);
		}
	}
	protected override void Floor2_View4()
    {
		// The st10_Mesu object appears only until the item has been picked up.
		if(!GC.C_ItemManager._ItemGetFlgReturn("st10_Mesu"))
         C_InstObj_Stage.goMesu = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg7_mesu", GC.C_BassGameManager.TfBasePanel1_Vies);    
	}

    protected override void Floor1_View3()
    {
        // Rezor always appears. The lighter returns only after it has been broken open and while
        // the lighter is still not picked up.
        C_InstObj_Stage.goRezor = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg9_Rezor", GC.C_BassGameManager.TfBasePanel1_Vies);
		if(bk_st10_RezorBreakFlg && !GC.C_ItemManager._ItemGetFlgReturn("st10_Lighter"))
		C_InstObj_Stage.goLighter = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg9_lighter", GC.C_BassGameManager.TfBasePanel1_Vies);
    }
    protected override void Floor0_View1()
    {
		// The nurse and her talk flag appear only until oil has been granted through Ev_02. The
		// st00 diary appears while bl_Diary_ViewFlg is set.
		if(!GC.C_ItemManager._ItemGetFlgReturn("st10_Oil"))
		{
            GC.C_AudioManager._SE_SetData("nurse", false, 1, false);
			GC.C_BassGameManager.boTalkFlg = true;
            C_InstObj_Stage.gobg12_Nurse = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_bg12_nurse", GC.C_BassGameManager.TfBasePanel1_Vies);
		}
		if(GC.C_BassGameManager.bl_Diary_ViewFlg)
		{
            GC.C_AudioManager._SE_SetData("tuika", false, 1, false);
            C_InstObj_Stage.goSt00_Diary = MyMethod._ObjectInstanceStartRetrun("GameMain/Stage10/st10_Diary", GC.C_BassGameManager.TfBasePanel1_Vies);
		}
    }
	#endregion
}
