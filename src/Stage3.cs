/*
 * Runs stage 3 through the BassStage overrides: one registered item (st03_Hughes) and a nurse
 * encounter. mintEventCount goes 0→1 on the first Floor2_View0, and Ev_02 sets it to 2. At 2,
 * Floor2_View4 spawns the nurse, and touching her cycles through lines. Ev_04 grants the item,
 * removes the nurse, advances the count and opens the zoom. Spawned objects live in
 * C_InstObj_Stage and are destroyed by ViewSwitchUpdate and StageOnDestroy.
 */
using UnityEngine;
using MyLibrary;

public class Stage3 : BassStage
{
    ClassInstantiateObjectEf  C_InstObj_Ef = new ClassInstantiateObjectEf();
    ClassInstantiateStageObj  C_InstObj_Stage= new ClassInstantiateStageObj();

//ここから初期化=================================================================

    protected override void StageOnDestroy()
    {
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateObjectEf>(ref C_InstObj_Ef);
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>(ref C_InstObj_Stage);
    }

    /// <summary>
    /// Besides the shared floor flags, this stage also starts with breaker power and the fuse flag
    /// false.
    /// </summary>
    protected override void AwakeStage()
    {
        //ヒント上限数
        GC.C_BassGameManager.IntHintMAX = 3;
        //階数移動bool
        blFloor2Move = false;
        blFloor1Move = false;
        blFloor0Move = false;
        blFloor0OpenBoiler = false;

        bl_bg5_BreakerPower = false;
        bl_st3_FuseSet = false;
    }

    protected override void StartStage()
    {
        Item_StartSetClass();
        GC.C_BaseViewManager._Footer_Change("", "", "");
        //視点
        GC.C_BaseViewManager.setFloorViewNo(2, 1);
        //ロゴUIサイズ
        MyLibrary.MyMethod._ObjectInstanceStart(
            "GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo.ToString(),
            GC.C_BassGameManager.TfBasePanel7_EffcAll);
    }

    protected override void Item_DiaryGet()
    {
        // Removes the diary spawned by Floor2_View1 and nulls its reference, so a repeat call does
        // nothing.
        if (null != C_InstObj_Stage.goSt00_Diary)
        {
            GameObject.Destroy(C_InstObj_Stage.goSt00_Diary);
            C_InstObj_Stage.goSt00_Diary = null;
        }
    }

    private void Item_StartSetClass()
    {
        // A single slot, so only the one Set_ClassItemSetting_Data call fits.
        GC.C_ItemManager.ITEM_COUNT_MAX = 1;
        ClassItemSetting[] setting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
        for (int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++) setting[i] = new ClassItemSetting();
        int count = 0;

        Set_ClassItemSetting_Data(
            ref setting[count++],
            "st03_Hughes",
            "GameMain/ItemZoom/ItemZoom_st03_Hughes",
            "GameMain/ItemIcon/IconItem_st03_Hughes",
            "st3_07"
            );
        
        GC.C_ItemManager.SetItemClass(setting);
        setting = null;
    }

    /// <summary>
    /// アイテム取得時の処理
    /// </summary>
    protected override void Item_ItemGet(string ItemName)
    {
        //取得したらtrueで戻ってくる
        bool bl = GC.C_ItemManager.BaseItemGet(ItemName);
        // A false result leaves the zoom open and skips the item-specific setup.
        if (false == bl) return;

        //Zoom閉じる
        GC.C_ItemManager.BaseZoomEnd();

        switch (ItemName)
        {
            case "st03_Hughes":
                GC.C_ItemManager.BaseIconItemZoomSeting(ItemName, 999, 999);
                break;
        }
    }

    protected override void GameAnimationEnd(string AnimeType)
    {
        switch (AnimeType)
        {
            case "MoveByousitu1":
                Bass_ViewSwitch(3, 1);
                BtnActController.MsButtonFlg = false;
                InstanceBlackEffectStart("MoveByousitu", 0.5f, 1.0f, 0.0f);
                break;
        }
    }

    protected override void Awake_LogoAnimeEnd()
    {
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }

    protected override void TakingEventStart(string EventType)
    {
        switch (EventType)
        {
            case "Ev_01":
                //ここからゲーム開始の合図（まだ何かスタートしてるわけでは無い）
                InstanceBlackEffectStart("StartClear", 2.0f, 0.0f, 1.0f);
                break;
            case "Ev_02":
                // Jumps the count straight to 2, which enables the nurse spawn in Floor2_View4 and
                // NurseTouch.
                GC.C_BassGameManager.boTalkFlg = true;
                mintEventCount = 2;
                break;
            case "Ev_03":
                GC.C_BassGameManager.boTalkFlg = true;
                break;
            case "Ev_04":
                // If BaseItemGet fails, this returns before touching the count or the nurse. On
                // success the count moves past 2, which disables NurseTouch. Tweens are stopped
                // before the nurse that NurseTouch shakes is destroyed. The zoom callback is
                // "FooterButtonClick" with "Center".
                if (false == GC.C_ItemManager.BaseItemGet("st03_Hughes")) return;
                mintEventCount++;
                iTween.Stop();

                Object.Destroy(C_InstObj_Stage.goNurse);
                C_InstObj_Stage.goNurse = null;

                GC.C_AudioManager._SE_Play("kati");
                GC.C_TalkingManager.TalkingStart("st3_07", true);
                GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st03_Hughes", MyDataType.ITEM_ICON_ZOOM_DEPTH, "FooterButtonClick", "Center");
                Resources.UnloadUnusedAssets();

               
                break;
        }
    }
    protected override void NurseTouch()
    {
        // Works only at count 2. Each touch shakes the nurse. SerifuCount 0 plays st3_04 and 1
        // plays st3_05. At 2 it stops incrementing, so st3_06 repeats on every later touch.
        if(2 == mintEventCount)
        {
            GC.C_BassGameManager.boTalkFlg = true;
            iTween.ShakePosition( C_InstObj_Stage.goNurse, iTween.Hash("Time", 0.5f, "x", 0.01f));

            switch(SerifuCount)
            {
                case 0:
                    GC.C_TalkingManager.TalkingStart("st3_04");
                    SerifuCount++;
                    break;
                case 1:
                    GC.C_TalkingManager.TalkingStart("st3_05");
                    SerifuCount++;
                    break;
                case 2:
                    GC.C_TalkingManager.TalkingStart("st3_06");
                    break;
            }
        }
    }
    /// <summary>
    /// Nurse line index: 0 to 2, never reset.
    /// </summary>
    private int SerifuCount = 0;

   
//ここからフロアイベント=================================================================
    protected override void ViewSwitchUpdate()
    {
        //一旦すべてを止める
        GC.C_BassGameManager.boTalkFlg = false;
        // Stops all tweens and destroys the nurse and diary held in C_InstObj_Stage.
        iTween.Stop();
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>(ref C_InstObj_Stage);
    }

    protected override void Floor2_View0()
    {
        // The first entry plays st3_02 and sets the count to 1. Later entries with blFloor2Move
        // set destroy the "Floor2_DOWN" child of the background and play st3_08. FindChild
        // returning null would throw on .gameObject.
        if (0 == mintEventCount)
        {
            mintEventCount++;
            GC.C_TalkingManager.TalkingStart("st3_02");
        }
        else if (GC.C_BassStage.blFloor2Move)
        {
            //このフロアを擬人化するObjを殺す
            Destroy(C_InstObj_View.goBgObj.transform.FindChild("Floor2_DOWN").gameObject);
            GC.C_TalkingManager.TalkingStart("st3_08");

          
        }
    }
    protected override void Floor2_View1()
    {
        // The diary spawns on every entry while the flag is set. Item_DiaryGet removes it.
        if (GC.C_BassGameManager.bl_Diary_ViewFlg)
        {
            GC.C_AudioManager._SE_SetData("tuika", false, 1.0f, false);
            C_InstObj_Stage.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                                "GameMain/Stage03/st3_Diary",
                                                GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }
    protected override void Floor2_View2()
    {

    }
    protected override void Floor2_View3()
    {

    }

    protected override void Floor2_View4()
    {
        // At count 2 this registers "kati", which Ev_04 plays, sets the talk flag and spawns the
        // nurse that NurseTouch and Ev_04 act on.
        if(2 == mintEventCount)
        {
            GC.C_AudioManager._SE_SetData("kati", false, 1.0f, false);
            GC.C_BassGameManager.boTalkFlg = true;
            C_InstObj_Stage.goNurse = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                                        "GameMain/Stage03/st3_bg7_Nurse",
                                                        GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }


//ここまでフロアイベント=================================================================
    private class ClassInstantiateObjectEf
    {
        /// <summary>
        /// Not assigned anywhere in this class.
        /// </summary>
        public GameObject goEf_Black { get; set; }
    }
    private class ClassInstantiateStageObj
    {
        public GameObject goNurse { get; set; }
        public GameObject goSt00_Diary { get; set; }
    }
}
