/*
 * Runs stage 2 through the BassStage overrides: setup on awake and start, item registration, talk
 * events, animation-end callbacks, touches and per-view entry. The inherited mintEventCount drives
 * progress. It goes 0→1 on the first Floor3_View0 and 1→2 on the next Floor3_View2, and it is set
 * to 3 when the mini game is cleared. Curtain and sheet only yield items at 3. The two are
 * combined in zoom into st02_Nawa, which is then used on the window. Objects spawned on view entry
 * live in C_InstObj_Stage, which ViewSwitchUpdate and StageOnDestroy destroy.
 */
using UnityEngine;
using MyLibrary;
using System.Collections;
using System.Collections.Generic;

public class Stage2 : BassStage
{
    /// <summary>
    /// Holder for effect objects; in this class it is only handed to the destroy helper in
    /// StageOnDestroy.
    /// </summary>
    ClassInstantiateObjectEf  C_InstObj_Ef = new ClassInstantiateObjectEf();
    /// <summary>
    /// Holds the boogie and diary objects spawned by view and animation handlers, so one destroy
    /// call can clear them all.
    /// </summary>
    ClassInstantiateStageObj  C_InstObj_Stage= new ClassInstantiateStageObj();

//ここから初期化=================================================================

    protected override void StageOnDestroy()
    {
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateObjectEf>(ref C_InstObj_Ef);
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>(ref C_InstObj_Stage);
    }

    /// <summary>
    /// Every floor-move flag and the boiler flag start false for this stage.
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
    }

    /// <summary>
    /// Items are registered before the footer is cleared and the view is set to floor 3, view 1.
    /// The logo path is built from the current stage number, so stage 2 loads
    /// "GameMain/TitleLogo/Logo_St2".
    /// </summary>
    protected override void StartStage()
    {
        Item_StartSetClass();
        GC.C_BaseViewManager._Footer_Change("", "", "");
        //視点
        GC.C_BaseViewManager.setFloorViewNo(3, 1);
        //ロゴUIサイズ
        MyLibrary.MyMethod._ObjectInstanceStart(
            "GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo.ToString(),
            GC.C_BassGameManager.TfBasePanel7_EffcAll);
    }

    /// <summary>
    /// Removes the diary spawned by Floor3_View2. Nulling the reference makes the null check skip a
    /// second Destroy if this runs again.
    /// </summary>
    protected override void Item_DiaryGet()
    {
        if (null != C_InstObj_Stage.goSt00_Diary)
        {
            GameObject.Destroy(C_InstObj_Stage.goSt00_Diary);
            C_InstObj_Stage.goSt00_Diary = null;
        }
    }

    /// <summary>
    /// ITEM_COUNT_MAX is set first because both the array size and the fill loop read it. Each
    /// count++ fills slots 0, 1 and 2 in the order Nawa, Curtain, Sheet, so adding an item without
    /// raising the max would index past the array.
    /// </summary>
    private void Item_StartSetClass()
    {
        GC.C_ItemManager.ITEM_COUNT_MAX = 3;
        ClassItemSetting[] setting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
        // Every slot gets a fresh object before being passed by ref to Set_ClassItemSetting_Data.
        for (int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++) setting[i] = new ClassItemSetting();
        int count = 0;

        Set_ClassItemSetting_Data(
            ref setting[count++],
            "st02_Nawa",
            "GameMain/ItemZoom/ItemZoom_st02_Nawa",
            "GameMain/ItemIcon/IconItem_st02_Nawa",
            "st2_08"
            );
        Set_ClassItemSetting_Data(
            ref setting[count++],
            "st02_Curtain",
            "GameMain/ItemZoom/ItemZoom_st02_Curtain",
            "GameMain/ItemIcon/IconItem_st02_Curtain",
            "st2_06"
            );
        Set_ClassItemSetting_Data(
            ref setting[count++],
            "st02_Sheet",
            "GameMain/ItemZoom/ItemZoom_st02_Sheet",
            "GameMain/ItemIcon/IconItem_st02_Sheet",
            "st2_07"
            );
        
        GC.C_ItemManager.SetItemClass(setting);
        setting = null;
    }

//ここまで初期化=================================================================
//ここからアイテム擬人化=================================================================
    /// <summary>
    /// アイテム毎の登録方法
    /// </summary>
    /// <param name="ItemName"></param>
    protected override void Item_GetItemZoomStart(string ItemName)
    {
        switch (ItemName)
        {
            // Each case pairs a talk key with the zoom path registered in Item_StartSetClass;
            // "Item_ItemGet" is the callback name run when the zoom is confirmed, and the item zoom
            // depth is its Z position.
            case "st02_Nawa":
                    GC.C_TalkingManager.TalkingStart("st2_08", true);
                    GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st02_Nawa", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName); //拡大 OBJ読み込みパス/Z座標
                break;
            case "st02_Curtain":
                    GC.C_TalkingManager.TalkingStart("st2_06", true);
                    GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st02_Curtain", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName); //拡大 OBJ読み込みパス/Z座標
                break;
            case "st02_Sheet":
                    GC.C_TalkingManager.TalkingStart("st2_07", true);
                    GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st02_Sheet", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName); //拡大 OBJ読み込みパス/Z座標
                break;
        }
    }


    /// <summary>
    /// アイテム取得時の処理
    /// </summary>
    protected override void Item_ItemGet(string ItemName)
    {
        //取得したらtrueで戻ってくる
        bool bl = GC.C_ItemManager.BaseItemGet(ItemName);
        // A false result leaves the zoom open and changes nothing in the scene.
        if (false == bl) return;

        //Zoom閉じる
        GC.C_ItemManager.BaseZoomEnd();

        // Sheet and curtain clear their view flags and destroy background objects 2 and 1
        // respectively. st02_Nawa has no case, so for it only the zoom is closed.
        switch (ItemName)
        {
            case "st02_Sheet":
                bg1_Sheet_ViewFlg = false;
                BgEvent._Bass_ObjectDestroy(2);
                break;
            case "st02_Curtain":
                bg1_Curtain_ViewFlg = false;
                BgEvent._Bass_ObjectDestroy(1);
                break;
        }
    }

    /// <summary>
    /// ヨウズ拡大画面でのアイテム同士の動き
    ///   アイテムの合体は取得してからやる必要あり
    /// </summary>
    protected override void ZoomObjTouchEvent(string TouchObjName)
    {
        // The combination is symmetric. Touching either cloth while the other is selected deletes
        // both, grants st02_Nawa and plays "sheet". The two cases duplicate each other and must be
        // changed together.
        switch (TouchObjName)
        {
            case "st02_Sheet":
                if (GC.C_ItemManager._ItemSelectFlgReturn("st02_Curtain"))
                {
                    GC.C_ItemManager._ItemDellete("st02_Sheet");
                    GC.C_ItemManager._ItemDellete("st02_Curtain");
                    GC.C_ItemManager.BaseItemGet("st02_Nawa", true);
                    GC.C_AudioManager._SE_Play("sheet");
                }
                break;
            case "st02_Curtain":
                if (GC.C_ItemManager._ItemSelectFlgReturn("st02_Sheet"))
                {
                    GC.C_ItemManager._ItemDellete("st02_Sheet");
                    GC.C_ItemManager._ItemDellete("st02_Curtain");
                    GC.C_ItemManager.BaseItemGet("st02_Nawa", true);
                    GC.C_AudioManager._SE_Play("sheet");
                }
                break;
        }
    }
//ここまでアイテム擬人化=================================================================

   
//ここからゲーム進行=================================================================




//ここからアニメーションとイベントタイミング=====================

    /// <summary>
    /// アニメーション終了後の動きを定義
    /// </summary>
    /// <param name="AnimeType"></param>
    protected override void GameAnimationEnd(string AnimeType)
    {
        // Fades carry a tag that comes back here. For example, Ev_02 fades with "MoveByousitu1",
        // which switches to view 3/1 and fades again with "MoveByousitu", whose end starts talk
        // st2_03.
        switch (AnimeType)
        {
            case "MoveByousitu1":
                Bass_ViewSwitch(3, 1);
                BtnActController.MsButtonFlg = false;
                InstanceBlackEffectStart("MoveByousitu", 0.5f, 1.0f, 0.0f);
                break;
            case "MoveByousitu":
                GC.C_TalkingManager.TalkingStart("st2_03");
                break;
            case "MoveTobira1":
                GC.C_TalkingManager.TalkingStart("st2_04");
                break;
            case "StartMiniGame":
                GC.C_BaseViewManager._blViewMoveFlg = false;
                BtnActController.MsButtonFlg = false;
                // Requires the current background object to carry st2_MiniGame. GetComponent
                // returns null otherwise, and setting the flag would then throw.
                st2_MiniGame stc01 = C_InstObj_View.goBgObj.GetComponent<st2_MiniGame>();
                stc01.mAnimePlayFlg = true;
                break;
            case "MiniGameOver":
                GC.C_AudioManager._BGM_Stop("bgm05");
                GC.C_AudioManager._SE_Play("door");
                // Waiting for the length of the "door" clip runs MiniGameOver2 only after the
                // sound has finished.
                WaitTimeEvent("MiniGameOver2", GC.C_AudioManager._SE_ReturnAudioLength("door"));
                break;
            case "MiniGameOver2":
                GC.C_BassGameManager.After_this_fight_was_over_I_marry = true;
                // Stored in C_InstObj_Stage, so the next ViewSwitchUpdate destroys it.
                C_InstObj_Stage.goBoogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                    "GameMain/Common/st00_BoogieS",
                    GC.C_BassGameManager.TfBasePanel1_Vies
                    );
                break;
            case "MiniGameClear":
                GC.C_AudioManager._BGM_Stop("bgm05");
                GC.C_AudioManager._SE_Play("unlock2");
                // Same pattern as MiniGameOver: the second stage of the clear waits for the
                // "unlock2" clip length.
                WaitTimeEvent("MiniGameClear2", GC.C_AudioManager._SE_ReturnAudioLength("unlock2"));
                break;
            case "MiniGameClear2":
                GC.C_AudioManager._SE_Play("unlock2");
                BtnActController.MsButtonFlg = false;
                // Setting the count to 3 unlocks the curtain and sheet handlers. Floor3_View1 has
                // a branch for count 3 that plays bgm02.
                mintEventCount = 3;
                bl_st8_DoreBuruBuruFlg = true;
                InstanceBlackEffectStart("MiniGameClear3", 0.3f, 1.0f, 0.0f);
                Bass_ViewSwitch(3, 1);
                break;
            case "MiniGameClear3":
                GC.C_TalkingManager.TalkingStart("st2_05");
                break;
        }
    }

    /// <summary>
    /// Restores the "ViewMove" footer that StartStage cleared, once the logo animation has ended.
    /// </summary>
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
                GC.C_BaseViewManager._Footer_Change("", "", "");
                // Clears the footer and begins the chain traced in GameAnimationEnd.
                InstanceBlackEffectStart("MoveByousitu1", 0.5f, 0.0f, 1.0f);
                break;
            case "Ev_03":
                GC.C_BaseViewManager._Footer_Change("", "", "");
                // Order matters here. The old background is destroyed and nulled, and
                // ViewSwitchUpdate stops tweens and destroys the stage objects. Only then is the
                // door prefab spawned into goBgObj. gatagata started in Floor3_View1 is stopped,
                // and unused assets are unloaded once the old background is gone.
                InstanceBlackEffectStart("MoveTobira1", 0.7f, 1.0f, 0.0f);
                Object.Destroy(C_InstObj_View.goBgObj);
                C_InstObj_View.goBgObj = null;
                ViewSwitchUpdate();
                C_InstObj_View.goBgObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                                    "GameMain/Stage02/st2_MiniGameDoor",
                                                    GC.C_BassGameManager.TfBasePanel1_Vies);
                GC.C_AudioManager._SE_Stop("gatagata");
                GC.C_AudioManager._SE_Play("gata");
                Resources.UnloadUnusedAssets();
                break;
            case "Ev_04":
                // Swaps bgm02 for bgm05, which Floor3_View1 registers at count 2. Buttons are
                // locked, the footer is set to "NotButton", and the how-to-play object goes on the
                // hint panel.
                GC.C_AudioManager._BGM_Stop("bgm02");
                GC.C_AudioManager._BGM_Play("bgm05");

                BtnActController.MsButtonFlg = false;
                GC.C_BassGameManager.boTalkFlg = true;
                GC.C_BaseViewManager._Footer_Change("NotButton", "", "");
                MyLibrary.MyMethod._ObjectInstanceStart(
                   "GameMain/Stage02/st2_bg2_HowToPlay",
                   GC.C_BassGameManager.TfBasePanel5_HintHelp);
                break;
            case "Ev_05":
                GC.C_BaseViewManager._Footer_Change("NotButton", "", "");
                // Moves the view back to floor 3, view 1.
                GC.C_BaseViewManager.setFloorViewNo(3, 1);
                break;
        }
    }
    protected override void BoogieTouch(string BoogieType)
    {
        // Only "bg4_BoogieS" reacts, replaying st2_01.
        switch (BoogieType)
        {
            case "bg4_BoogieS":
                GC.C_TalkingManager.TalkingStart("st2_01");
                break;
        }
    }
//ここまでアニメーションとイベントタイミング=====================



    /// <summary>
    /// カーテンをタッチした時の処理
    /// </summary>
    protected override void bg1_Curtain()
    {
        // At count 3 every touch shakes the curtain and bumps the counter. Touches 1–4 only shake.
        // The counter is never reset, so the fifth touch and every later one also ends the shake
        // and opens the curtain zoom.
        if (3 == mintEventCount)
        {
            GC.C_Bass_Bg._Bass_ObjectEvent("CurtainShake");
            bg1_CurtainCount++;

            if (5 <= bg1_CurtainCount)
            {
                GC.C_Bass_Bg._Bass_ObjectEvent("CurtainShake_End");
                Item_GetItemZoomStart("st02_Curtain");
            }
        }
        else
        {
            // Before count 3 the curtain only gives a line.
            GC.C_TalkingManager.TalkingStart("st0_02");
        }
    }

    /// <summary>
    /// シーツをタッチした時の処理
    /// </summary>
    protected override void bg1_Sheet()
    {
        // Unlike the curtain, the sheet needs no repeated touches once the count is 3.
        if (3 == mintEventCount)
        {
            Item_GetItemZoomStart("st02_Sheet");
        }
        else
        {
            GC.C_TalkingManager.TalkingStart("st0_03");
        }
    }
    /// <summary>
    /// Curtain touch counter; starts at 0 and is only ever incremented.
    /// </summary>
    private int bg1_CurtainCount = 0;

   
    
    
    /// <summary>
    /// 窓をタッチした時の処理
    /// </summary>
    protected override void bg1_Mado()
    {
        // Acts only while st02_Nawa is selected. It consumes the item, spawns the rope object,
        // locks buttons and starts the coroutine by name, so the string must match IE_bg1_Mado.
        if (GC.C_ItemManager._ItemSelectFlgReturn("st02_Nawa"))
        {
            GC.C_ItemManager._ItemDellete("st02_Nawa");
            MyLibrary.MyMethod._ObjectInstanceStart(
                "GameMain/Stage02/st2_bg1_nawa",
                GC.C_BassGameManager.TfBasePanel1_Vies);
            BtnActController.MsButtonFlg = false;

            GC.C_AudioManager._SE_Play("sheet");
            StartCoroutine("IE_bg1_Mado");
        }
    }
    IEnumerator IE_bg1_Mado()
    {
        // A 0.2-second delay separates the rope spawn and sound from talk st2_09.
        yield return new WaitForSeconds(0.2f);
        GC.C_TalkingManager.TalkingStart("st2_09");
    }

//ここまでゲーム進行=================================================================
    

//ここからフロアイベント=================================================================
    protected override void ViewSwitchUpdate()
    {
        //一旦すべてを止める
        GC.C_BassGameManager.boTalkFlg = false;
        // Called without arguments, iTween.Stop halts every running tween, not just this stage's.
        iTween.Stop();
        MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateStageObj>(ref C_InstObj_Stage);
    }

    protected override void Floor3_View0()
    {
       // The first entry advances the count from 0 to 1 and plays st2_01. Every entry registers
       // and plays "tamuro" and spawns a boogie on the EffcPar panel.
       if(0 == mintEventCount)
        {
            mintEventCount++;
            GC.C_TalkingManager.TalkingStart("st2_01");
        }

        GC.C_AudioManager._SE_SetData("tamuro", false, 1.0f, true);
        GC.C_AudioManager._SE_Play("tamuro");

        C_InstObj_Stage.goBoogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                            "GameMain/Common/st00_bg4_BoogieS",
                                            GC.C_BassGameManager.TfBasePanel2_EffcPar);
    }
    protected override void Floor3_View1()
    {
        // At count 2 this registers the sounds and BGM used by the door and mini game, then starts
        // gatagata. At count 3 it registers "sheet" and plays bgm02. Other counts do nothing.
        if(2 == mintEventCount)
        {
            BgEvent._Bass_ObjectEvent("DoorBuruBuru");
            GC.C_AudioManager._SE_SetData("gatagata", true, 1.0f, true);
            GC.C_AudioManager._SE_SetData("gata", false, 1.0f, false);
            GC.C_AudioManager._SE_SetData("unlock2", false, 1.0f, false);
            GC.C_AudioManager._SE_SetData("door", false, 1.0f, false);
            GC.C_AudioManager._SE_SetData("boogie1", false, 1.0f, false);
            GC.C_AudioManager._SE_SetData("boogie2", false, 1.0f, false);
            GC.C_AudioManager._BGM_SetData("bgm05", false, 1.0f, true);
            GC.C_AudioManager._SE_Play("gatagata");
        }
        else if(3 == mintEventCount)
        {
            BgEvent._Bass_ObjectEvent("DoorBuruBuru");
            GC.C_AudioManager._SE_SetData("sheet", false, 1.0f, false);
            GC.C_AudioManager._BGM_Play("bgm02");
            GC.C_AudioManager._SE_Play("gatagata");
        }
    }
    protected override void Floor3_View2()
    {
        // Reached with count 1 after Floor3_View0, this advances to 2 and plays st2_02. While that
        // branch runs, the diary branch is skipped even if its flag is set.
        if(1== mintEventCount)
        {
            mintEventCount++;
            C_InstObj_Stage.goBoogie = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                            "GameMain/Common/st00_BoogieS",
                                            GC.C_BassGameManager.TfBasePanel2_EffcPar);
            GC.C_TalkingManager.TalkingStart("st2_02");
        }
        else if(GC.C_BassGameManager.bl_Diary_ViewFlg)
        {
            GC.C_AudioManager._SE_SetData("tuika", false, 1.0f, false);
            C_InstObj_Stage.goSt00_Diary = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
                                                "GameMain/Stage02/st2_Diary",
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
        /// <summary>
        /// Both properties are filled by the view and animation handlers and nulled or destroyed
        /// via the holder.
        /// </summary>
        public GameObject goBoogie { get; set; }
        public GameObject goSt00_Diary { get; set; }
    }
}
