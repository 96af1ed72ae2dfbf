/*
 * Sets up and runs one stage: hint and floor settings, the item list, sounds, and a puzzle. In the
 * puzzle, five st09_Keyblock pieces are collected from views and zooms, then joined with st09_Bond
 * to make st00_Key. The hooks spawn pickup objects only while the matching item or piece flag is
 * unset. They store those objects in three holders so that view switches, zoom switches and
 * destruction can clear them. Zoom windows are opened with a method name given as text, which ties
 * them to Item_ItemGet or Item_ItemGet_KeyBlock in this class.
 */
using UnityEngine;
using MyLibrary;

public class Stage9 : BassStage
{
    /// <summary>
    /// Holders for spawned objects, grouped by lifetime: effects, objects in the current view, and
    /// objects in the current zoom.
    /// </summary>
    private ClassInstantiateObjectEf C_InstObj_Ef = new ClassInstantiateObjectEf();
    private ClassInstantiateStageObj C_InstObj_Stage = new ClassInstantiateStageObj();
    private ClassInstantiateStageZoomObj C_InstObj_Zoom = new ClassInstantiateStageZoomObj();

    /// <summary>
    /// All three holders are passed by ref to the same helper as the stage is destroyed.
    /// </summary>
    protected override void StageOnDestroy()
    {
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Ef);
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
    }
    protected override void AwakeStage()
    {
        //ヒント最大数
        GC.C_BassGameManager.IntHintMAX = 3;

        //Floorの移動のオンオフ
        blFloor2Move = true;
        blFloor1Move = true;
        blFloor0Move = true;
        blFloor0OpenBoiler = false;
        blFloor0SwitchFlg = true;
        blFloor0OpenBoiler = true;

        bl_bg10_DaktFutaOpen = true;
    }
    protected override void StartStage()
    {
        //アイテムStart設定
        Item_StartSetClass();

        //フッター制御
        GC.C_BaseViewManager._Footer_Change(
            FooterType: string.Empty,
            strFuncName: string.Empty,
            strArgument: string.Empty);
        GC.C_BaseViewManager.setFloorViewNo(1, 2);

        //音制御
        GC.C_AudioManager._SE_SetData("bin", true, 1.0f, false);
        // These sound names match the _SE_Play calls in ZoomObjTouchEvent and bg1_Concent, so
        // renaming one means changing the other.
        GC.C_AudioManager._SE_SetData("concent", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("bond", true, 1.0f, false);

        //背景オブジェクトStart
        {
            // The path carries the current stage number; for stage 9 it is
            // GameMain/TitleLogo/Logo_St9.
            string L_TagName = "GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo.ToString();
            MyMethod._ObjectInstanceStart(L_TagName, GC.C_BassGameManager.TfBasePanel7_EffcAll);
        }
        
    }

    protected override void Item_DiaryGet()
    {
        // The null check and the reset keep a repeat call, or a call after the zoom holder was
        // cleared, from acting twice.
        if(null != C_InstObj_Zoom.goSt00_Diary)
        {
            Destroy(C_InstObj_Zoom.goSt00_Diary);
            C_InstObj_Zoom.goSt00_Diary = null;
        }
    }

    /// <summary>
    /// The array is sized to ITEM_COUNT_MAX (7), but only five entries get data; the last two stay
    /// new, empty ClassItemSetting objects.
    /// </summary>
    private void Item_StartSetClass()
    {
        //アイテム最大数
        GC.C_ItemManager.ITEM_COUNT_MAX = 7;

        ClassItemSetting[] L_ClassItemSetting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];

        for (int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++)
        {
            L_ClassItemSetting[i] = new ClassItemSetting();
        }

        {
            // The i++ inside each call fills slots 0 to 4 in the order written, and that order is
            // what SetItemClass receives.
            int i = 0;

            // One inventory item, st09_Keyblock, stands for all five pieces; the
            // bl_st9_KeyblockGet flags track which pieces were found.
            Set_ClassItemSetting_Data(
                ref L_ClassItemSetting[i++],
                ItemName: "st09_Keyblock",
                ZoomResourceloadPaht: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                IconResourceloadPaht: "GameMain/ItemIcon/IconItem_st09_Keyblock",
                TextTag: "st9_02");
            Set_ClassItemSetting_Data(
                ref L_ClassItemSetting[i++],
                ItemName: "st09_Bin",
                ZoomResourceloadPaht: "GameMain/ItemZoom/ItemZoom_st09_BinS",
                IconResourceloadPaht: "GameMain/ItemIcon/IconItem_st09_Bin1",
                TextTag: "st9_03");
            Set_ClassItemSetting_Data(
                ref L_ClassItemSetting[i++],
                ItemName: "st09_Bond",
                ZoomResourceloadPaht: "GameMain/ItemZoom/ItemZoom_st09_Bond",
                IconResourceloadPaht: "GameMain/ItemIcon/IconItem_st09_Bond",
                TextTag: "st9_04");
            Set_ClassItemSetting_Data(
                ref L_ClassItemSetting[i++],
                ItemName: "st09_Driver",
                ZoomResourceloadPaht: "GameMain/ItemZoom/ItemZoom_st09_Driver",
                IconResourceloadPaht: "GameMain/ItemIcon/IconItem_st09_Driver",
                TextTag: "st9_01");
            Set_ClassItemSetting_Data(
                ref L_ClassItemSetting[i++],
                ItemName: "st00_Key",
                ZoomResourceloadPaht: "GameMain/ItemZoom/ItemZoom_st00_Key",
                IconResourceloadPaht: "GameMain/ItemIcon/IconItem_st00_Key",
                TextTag: "st9_05");

        }
        

        GC.C_ItemManager.SetItemClass(L_ClassItemSetting);
        L_ClassItemSetting = null;
    }

    /// <summary>
    /// ItemName picks the zoom prefab, the talk text, and the method named for the pickup.
    /// </summary>
    protected override void Item_GetItemZoomStart(string ItemName)
    {
        switch (ItemName)
        {
            // All five piece keys open the same zoom prefab, and the number in the key picks
            // KeyViewSelect 0 to 4; st09_Keyblock_3, for example, selects 2.
            case "st09_Keyblock_1":
                GC.C_TalkingManager.TalkingStart("st9_02", true);
                // The functionName text must match Item_ItemGet_KeyBlock exactly, so keep the two
                // in step when renaming.
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet_KeyBlock",
                    strArgument: ItemName);
                // Unity gives instantiated prefabs a (Clone) suffix. This lookup needs such an
                // object under TfBasePanel3_Zm when it runs; otherwise FindChild returns null and
                // the chained call throws.
                GC.C_BassGameManager.TfBasePanel3_Zm.FindChild("ItemZoom_st09_KeyBlockS(Clone)").GetComponent<st9_KeyBlock>()
                    .KeyViewSelect(0);
                break;
            case "st09_Keyblock_2":
                GC.C_TalkingManager.TalkingStart("st9_02", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet_KeyBlock",
                    strArgument: ItemName);
                GC.C_BassGameManager.TfBasePanel3_Zm.FindChild("ItemZoom_st09_KeyBlockS(Clone)").GetComponent<st9_KeyBlock>()
                    .KeyViewSelect(1);
                break;
            case "st09_Keyblock_3":
                GC.C_TalkingManager.TalkingStart("st9_02", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet_KeyBlock",
                    strArgument: ItemName);
                GC.C_BassGameManager.TfBasePanel3_Zm.FindChild("ItemZoom_st09_KeyBlockS(Clone)").GetComponent<st9_KeyBlock>()
                    .KeyViewSelect(2);
                break;
            case "st09_Keyblock_4":
                GC.C_TalkingManager.TalkingStart("st9_02", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet_KeyBlock",
                    strArgument: ItemName);
                GC.C_BassGameManager.TfBasePanel3_Zm.FindChild("ItemZoom_st09_KeyBlockS(Clone)").GetComponent<st9_KeyBlock>()
                    .KeyViewSelect(3);
                break;
            case "st09_Keyblock_5":
                GC.C_TalkingManager.TalkingStart("st9_02", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet_KeyBlock",
                    strArgument: ItemName);
                GC.C_BassGameManager.TfBasePanel3_Zm.FindChild("ItemZoom_st09_KeyBlockS(Clone)").GetComponent<st9_KeyBlock>()
                    .KeyViewSelect(4);
                break;

            case "st09_Bin":
                GC.C_TalkingManager.TalkingStart("st9_03", true);
                // Single items name Item_ItemGet as their pickup method.
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_BinS",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet",
                    strArgument: ItemName);
                break;
            case "st09_Bond":
                GC.C_TalkingManager.TalkingStart("st9_04", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_Bond",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet",
                    strArgument: ItemName);
                break;

            case "st09_Driver":
                GC.C_TalkingManager.TalkingStart("st9_01", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st09_Driver",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet",
                    strArgument: ItemName);
                break;

            case "st00_Key":
                GC.C_TalkingManager.TalkingStart("st9_05", true);
                GC.C_ItemManager.BaseZoomStart(
                    ResPas: "GameMain/ItemZoom/ItemZoom_st00_Key",
                    depth: MyDataType.ITEM_ICON_ZOOM_DEPTH,
                    functionName: "Item_ItemGet",
                    strArgument: ItemName);
                break;
        }
    }

    /// <summary>
    /// If BaseItemGet returns false, the call ends with the zoom still open and the scene object
    /// kept.
    /// </summary>
    protected override void Item_ItemGet(string ItemName)
    {
        //流し
        bool L_Flg = GC.C_ItemManager.BaseItemGet(ItemName, false);
        if (L_Flg == false)
        {
            return;
        }
        // The zoom closes before the scene object is destroyed.
        GC.C_ItemManager.BaseZoomEnd("Solo");

        switch (ItemName)
        {
            case "st09_Bin":
                // Each pickup destroys the object spawned for it by bg6_ZoomHaisuikou,
                // bg5_ZoomDesk or Floor1_View3.
                Destroy(C_InstObj_Zoom.goBin);
                break;
            case "st09_Bond":
                Destroy(C_InstObj_Zoom.goSetyakuzai);
                break;
            case "st09_Driver":
                Destroy(C_InstObj_Stage.goDribe);
                break;

            case "st00_Key":
                // Getting st00_Key removes the collected pieces item from the inventory.
                GC.C_ItemManager._ItemDellete("st09_Keyblock");
                break;
        }
    }

    /// <summary>
    /// Only the first piece goes through BaseItemGet, because after that the inventory already
    /// holds st09_Keyblock. Later pieces just play the item sound and count as got.
    /// </summary>
    private void Item_ItemGet_KeyBlock(string ItemName)
    {
        // Flg
        bool L_Flg;
        if(!GC.C_ItemManager._ItemGetFlgReturn("st09_Keyblock"))
        {
            L_Flg = GC.C_ItemManager.BaseItemGet("st09_Keyblock", false);
        }else
        {
            L_Flg = true;
            GC.C_AudioManager._SE_Play("item");
        }
        if (L_Flg == false)
        {
            return;
        }
        GC.C_ItemManager.BaseZoomEnd("Solo");

        switch (ItemName)
        {
            case "st09_Keyblock_1":
                // Each piece sets its own flag. The view hooks check it before spawning the piece
                // again, and ZoomObjTouchEvent checks all five before building the key.
                bl_st9_KeyblockGet_1 = true;
                // goKeyBlock is one slot shared by every view's piece, so it only refers to the
                // piece spawned most recently.
                Destroy(C_InstObj_Stage.goKeyBlock);
                break;
            case "st09_Keyblock_2":
                bl_st9_KeyblockGet_2 = true;
                BgEvent._Bass_ObjectEvent("KeyBlock_Get");
                Destroy(C_InstObj_Stage.goKeyBlock);
                break;
            case "st09_Keyblock_3":
                // Piece 3 comes from the bin zoom, so the st09_Bin item is removed instead of a
                // view object being destroyed.
                bl_st9_KeyblockGet_3 = true;
                GC.C_ItemManager._ItemDellete("st09_Bin");
                break;
            case "st09_Keyblock_4":
                bl_st9_KeyblockGet_4 = true;
                Destroy(C_InstObj_Stage.goKeyBlock);
                break;
            case "st09_Keyblock_5":
                bl_st9_KeyblockGet_5 = true;
                Destroy(C_InstObj_Stage.goKeyBlock);
                break;
        }

        // The header icon is found by its (Clone) name and refreshed after every piece, not only
        // the first.
        GC.C_BassGameManager.TfBasePanel6_HedFoot
            .FindChild("Header/IconItem_st09_Keyblock(Clone)").GetComponent<st9_KeyBlock>()
            .KeyView();
    }

    protected override void ObjTouchEvent(string TouchObjName)
    {
    }

    protected override void ZoomObjTouchEvent(string TouchObjName)
    {
        switch (TouchObjName)
        {
            // The first touch sets bl_st9_BinFutaOpen, swaps the header icon sprite to
            // stg09_itemicon_bin2 and calls FutaActive on the zoom. Any later touch closes the bin
            // zoom and opens the piece 3 zoom.
            case "st09_BinS":
                if (bl_st9_BinFutaOpen == false)
                {
                    bl_st9_BinFutaOpen = true;
                    GC.C_AudioManager._SE_Play("bin");
                    GC.C_BassGameManager.TfBasePanel6_HedFoot
                        .FindChild("Header/IconItem_st09_Bin1(Clone)").GetComponent<UISprite>()
                        .spriteName = "stg09_itemicon_bin2";
                    GC.C_BassGameManager.TfBasePanel3_Zm
                        .FindChild("ItemZoom_st09_BinS(Clone)").GetComponent<st9_Bin>()
                        .FutaActive();

                }else if(bl_st9_BinFutaOpen == true)
                {
                    GC.C_ItemManager.BaseZoomEnd("Solo");
                    Item_GetItemZoomStart("st09_Keyblock_3");
                }

                break;
            case "st09_KeyBlockS":
                // The key is built only when st09_Bond is selected and all five piece flags are
                // set. With all pieces but no bond selected nothing happens, because the else
                // branch speaks only when a piece is missing.
                if ((GC.C_ItemManager._ItemSelectFlgReturn("st09_Bond")) &&
                    (bl_st9_KeyblockGet_1) &&
                    (bl_st9_KeyblockGet_2) &&
                    (bl_st9_KeyblockGet_3) &&
                    (bl_st9_KeyblockGet_4) &&
                    (bl_st9_KeyblockGet_5))
                {
                    // Item_ItemGet closes the block zoom and removes the pieces item before the
                    // bond is removed and the key zoom opens.
                    Item_ItemGet("st00_Key");
                    GC.C_ItemManager._ItemDellete("st09_Bond");
                    GC.C_TalkingManager.TalkingStart("st9_05", true);
                    // Empty method name and argument, so this zoom only shows the key and names no
                    // pickup method.
                    GC.C_ItemManager.BaseZoomStart(
                        "GameMain/ItemZoom/ItemZoom_st00_Key", MyDataType.ITEM_ICON_ZOOM_DEPTH, string.Empty, string.Empty);
                    GC.C_AudioManager._SE_Play("bond");

                }else if (!GC.C_ItemManager._ItemGetFlgReturn("st00_Key"))
                {
                    // Message st9_08 plays only while st00_Key is not owned and at least one piece
                    // is missing.
                    if (!bl_st9_KeyblockGet_1 || !bl_st9_KeyblockGet_2 ||
                        !bl_st9_KeyblockGet_3 || !bl_st9_KeyblockGet_4 || !bl_st9_KeyblockGet_5)
                    {
                        GC.C_TalkingManager.TalkingStart("st9_08", true);
                    }
                }
                break;
        }
    }

    protected override void BoogieTouch(string BoogieType)
    {
    }


    //アニメーション終了
    protected override void GameAnimationEnd(string AnimeType)
    {
    }

    protected override void TakingEventStart(string EventType)
    {
        switch (EventType)
        {
            case "Ev_01":
                InstanceBlackEffectStart("StartClear", 2.0f, 0, 1.0f);
                break;
        }
    }

    protected override void Awake_LogoAnimeEnd()
    {
        GC.C_BaseViewManager._Footer_Change("ViewMove");
    }


    protected override void bg8_Door(string Type)
    {
        switch (Type)
        {
            case "OpenRock":
                    GC.C_TalkingManager.TalkingStart("st9_06", false);
                break;
        }
    }

    /// <summary>
    /// Clears what belongs to the view being left: iTween.Stop halts every running iTween tween,
    /// and the stage holder goes to the helper, so entering a view spawns its pieces afresh.
    /// </summary>
    protected override void ViewSwitchUpdate()
    {
        //会話フラグオフ
        GC.C_BassGameManager.boTalkFlg = false;

        //背景エフェクト破棄
        iTween.Stop();
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);

        GC.C_BaseViewManager._Footer_Change("ViewMove");
        GC.C_AudioManager._SE_Stop();
        GC.C_AudioManager._VOICE_Stop();

    }
    protected override void ZoomSwitchUpdate()
    {
        // Bin, bond and diary objects all live in this holder, so they go with each zoom switch.
        MyMethod._InstantiateObjectSDestroy(ref C_InstObj_Zoom);
    }
    protected override void bg6_ZoomHaisuikou(string Type)
    {
        switch(Type)
        {
            // ふたのオープン
            case "Futa_Open":
                // Flg
                if (!GC.C_ItemManager._ItemGetFlgReturn("st09_Bin"))
                {
                    // The bin is spawned only while st09_Bin is not owned, so Futa_Open after the
                    // pickup shows nothing.
                    C_InstObj_Zoom.goBin = MyMethod._ObjectInstanceStartRetrun(
                        "GameMain/Stage09/st9_bg6_Zoom_Bin",
                        GC.C_BassGameManager.TfBasePanel3_Zm);
                }
                break;
        }
    }

    protected override void bg5_ZoomDesk(string Type)
    {
        switch (Type)
        {
            case "hikidashi_Open":
                // Flg
                if (!GC.C_ItemManager._ItemGetFlgReturn("st09_Bond"))
                {
                    C_InstObj_Zoom.goSetyakuzai = MyMethod._ObjectInstanceStartRetrun(
                        "GameMain/Stage09/st9_bg5_Zoom_Bond",
                        GC.C_BassGameManager.TfBasePanel3_Zm);
                }
                break;
            // hikidashi_Close destroys the bond object and clears its slot, so opening again
            // spawns a fresh one until the item is owned.
            case "hikidashi_Close":
                if (null != C_InstObj_Zoom.goSetyakuzai)
                {
                    Destroy(C_InstObj_Zoom.goSetyakuzai);
                    C_InstObj_Zoom.goSetyakuzai = null;
                }

                break;
        }
    }

    protected override void bg10_ZoomDuct(string Type)
    {
        switch (Type)
        {
            case "Zoom":
                // The diary is spawned only while bl_Diary_ViewFlg is set; Item_DiaryGet removes
                // it again.
                if (GC.C_BassGameManager.bl_Diary_ViewFlg)
                {
                    //SEデータセット
                    GC.C_AudioManager._SE_SetData("tuika", false, 1.0f, false);

                    C_InstObj_Zoom.goSt00_Diary = MyMethod._ObjectInstanceStartRetrun(
                        "GameMain/Stage09/st9_Diary",
                        GC.C_BassGameManager.TfBasePanel3_Zm);
                }
                break;
        }
    }


    /// <summary>
    /// Set once st09_Driver has been used in bg1_Concent; Floor2_View1 reads it to rebuild that
    /// state on later visits.
    /// </summary>
    private bool blConsentView= false;
    protected override void bg1_Concent()
    {
        // Flg
        if (GC.C_ItemManager._ItemSelectFlgReturn("st09_Driver"))
        {

            GC.C_AudioManager._SE_Play("concent");

            blConsentView = true;
            BgEvent._Bass_ObjectDestroy(0);

            GC.C_ItemManager._ItemDellete("st09_Driver");
            C_InstObj_Stage.goKeyBlock = MyMethod._ObjectInstanceStartRetrun(
           "GameMain/Stage09/st9_bg1_KeyBlock_05",
           GC.C_BassGameManager.TfBasePanel1_Vies);
        }else{
            GC.C_TalkingManager.TalkingStart("st0_01", false);
        }
    }

    protected override void Floor2_View1()
    {
        if (blConsentView)
        {
            BgEvent._Bass_ObjectDestroy(0);
            // Piece 5 is spawned again on each visit only until its flag is set.
            if(!bl_st9_KeyblockGet_5)
            {
                C_InstObj_Stage.goKeyBlock = MyMethod._ObjectInstanceStartRetrun(
                    "GameMain/Stage09/st9_bg1_KeyBlock_05",
                    GC.C_BassGameManager.TfBasePanel1_Vies);
            }
        }
    }
    protected override void Floor2_View2()
    {
        // Piece 4 appears on this view until its flag is set.
        if (!bl_st9_KeyblockGet_4)
        {
            C_InstObj_Stage.goKeyBlock = MyMethod._ObjectInstanceStartRetrun(
                "GameMain/Stage09/st9_bg1_KeyBlock_04",
                GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }
    protected override void Floor2_View4()
    {
        // Piece 1 appears on this view until its flag is set.
        if (!bl_st9_KeyblockGet_1)
        {
            C_InstObj_Stage.goKeyBlock = MyMethod._ObjectInstanceStartRetrun(
                "GameMain/Stage09/st9_bg1_KeyBlock_01",
                GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }
    protected override void Floor1_View3()
    {
        // Flg
        if (!GC.C_ItemManager._ItemGetFlgReturn("st09_Driver"))
        {
            C_InstObj_Stage.goDribe = MyMethod._ObjectInstanceStartRetrun(
                "GameMain/Stage09/st9_bg9_Driver",
                GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }

    //クラス
    private class ClassInstantiateObjectEf
    {
        public GameObject goEf_Black { get; set; }
    }

    /// <summary>
    /// Objects spawned in the current view; ViewSwitchUpdate hands this holder to the helper on
    /// every view switch.
    /// </summary>
    private class ClassInstantiateStageObj
    {
        public GameObject goKey { get; set; }
        public GameObject goKeyBlock { get; set; }
        public GameObject goDribe { get; set; }
    }
    /// <summary>
    /// Objects spawned inside the current zoom window; ZoomSwitchUpdate hands this holder to the
    /// helper on every zoom switch.
    /// </summary>
    private class ClassInstantiateStageZoomObj
    {
        public GameObject goKey { get; set; }
        public GameObject goKeyBlock { get; set; }
        public GameObject goBin { get; set; }
        public GameObject goSetyakuzai { get; set; }
        public GameObject goSt00_Diary { get; set; }
    }
}
