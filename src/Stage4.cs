/*
 * Stage 4 script: runs a short puzzle in which two items, st04_Alcohol and st04_Match, are picked
 * up and then used in turn on the bg8_BoogieS figure until it runs off. Progress is held in the
 * inherited counter mintEventCount (0 before the figure appears, 1 after its first appearance, 2
 * after the alcohol is used, 3 once the match is used) and in the item manager's got and selected
 * flags. ViewSwitchUpdate hands the view holder C_InstObj_Stage to _InstantiateObjectSDestroy on
 * every view change, so each Floor handler re-spawns its objects from those values.
 */
using System.Collections;
using System.Collections.Generic;
using MyLibrary;
using UnityEngine;
using CMethod = MyLibrary.MyMethod;

//############# <summary>
//############# ステージ４
//############# </summary> ################ Stage4 ################################################################################
public class Stage4 : BassStage
{
    #region ========== 変数 ==========
    // // ゲームオブジェクト生成処理
    private ClassInstantiateObjectEf C_InstObj_Ef = new ClassInstantiateObjectEf();
    /// <summary>
    /// Holds the objects spawned for the current view. ViewSwitchUpdate, the BoogirNigeta animation
    /// end and StageOnDestroy each pass it to _InstantiateObjectSDestroy, so anything kept here
    /// must be re-created by the view handlers below.
    /// </summary>
    private ClassInstantiateStageObj C_InstObj_Stage = new ClassInstantiateStageObj();


    /// <summary>
    /// Stage単位で処理する オブジェクトの削除
    /// </summary>
    protected override void StageOnDestroy()
    {
        // The Ef holder is passed on only here in this class, so its objects outlive view changes
        // and stay until the stage itself is torn down.
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Ef);
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);
    }
    #endregion

    /// <summary>
    /// ステージ初期化処理
    /// </summary>
    protected override void AwakeStage()
    {
        // Hint cap of 3 for this stage; the floor flags below are inherited from BassStage and are
        // set here before StartStage runs.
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
        // The item table is registered first; the later handlers look items up by the st04_* names
        // defined there.
        Item_StartSetClass();
        GC.C_BaseViewManager._Footer_Change("", "", "");
        GC.C_BaseViewManager.setFloorViewNo(1, 0);
        BgEvent._Bass_ObjectEvent("Not_Move");
        Bass_ViewSmoke(false);
        // The logo prefab path is built from the current stage number, e.g. IntNowStageNo 4 gives
        // GameMain/TitleLogo/Logo_St4, spawned on the effect panel.
        CMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St" + GC.C_BassGameManager.IntNowStageNo, GC.C_BassGameManager.TfBasePanel7_EffcAll);
        // Registers the clips this class later plays by name; tamuro is the only one given true as
        // the last argument.
        GC.C_AudioManager._SE_SetData("alcohol", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("match", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("fire1", true, 1.0f, false);
        GC.C_AudioManager._SE_SetData("tamuro", true, 1.0f, true);
    }

    /// <summary>
    /// アイテム関連の処理
    /// </summary>
    #region ========== アイテム関連の処理(Item Function)  ==========
    /// <summary>
    /// ダイアリーステージ終了後の処理
    /// </summary>
    protected override void Item_DiaryGet()
    {
        // The field is set back to null after Destroy, so a repeated call skips this block.
        if (null != C_InstObj_Stage.goSt00_Diary)
        {
            Destroy(C_InstObj_Stage.goSt00_Diary); // 使い終わったInstance削除
            C_InstObj_Stage.goSt00_Diary = null;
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
        GC.C_ItemManager.ITEM_COUNT_MAX = 3;

        // アイテムクラス配列
        ClassItemSetting[] C_ClassItemSetting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];

        // ItemNameに意味を持たせるよう。staticはやめる。
        for (int ii = 0; ii < GC.C_ItemManager.ITEM_COUNT_MAX; ii++)
        {
            // Every slot gets its own instance up front, so the array handed to SetItemClass has
            // no null entries even where no data is set.
            C_ClassItemSetting[ii] = new ClassItemSetting();
        }

        // i is post-incremented on each call, so the two entries fill slots 0 and 1, and slot 2
        // keeps the blank instance created by the loop.
        int i = 0;

        // アイテムID , アイテム名称, アイテムズーム画面オブジェクト名 , アイテムデータオブジェクト名, ズーム時会話Lavel名称
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st04_Alcohol", "GameMain/ItemZoom/ItemZoom_st04_Alcohol", "GameMain/ItemIcon/IconItem_st04_Alcohol", "st4_04");
        Set_ClassItemSetting_Data(ref C_ClassItemSetting[i++], "st04_Match", "GameMain/ItemZoom/ItemZoom_st04_Match", "GameMain/ItemIcon/IconItem_st04_Match", "st4_05");

        GC.C_ItemManager.SetItemClass(C_ClassItemSetting);

        // Only the local reference is cleared here.
        C_ClassItemSetting = null;
    }

    /// <summary>
    /// アイテム取得時の処理
    /// </summary>
    /// <param name="ItemName">アイテム名称</param>
    protected override void Item_GetItemZoomStart(string ItemName)
    {
        // 各ステージ単位処理
        if (ItemName == "st04_Alcohol")
        {
            // The callback string Item_ItemGet matches the method below and is passed together
            // with ItemName, so renaming that method also means changing this literal.
            GC.C_TalkingManager.TalkingStart("st4_04", true);
            GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st04_Alcohol", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
        }
        else if (ItemName == "st04_Match")
        {
            GC.C_TalkingManager.TalkingStart("st4_05", true);
            GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st04_Match", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Item_ItemGet", ItemName);
        }
    }

    /// <summary>
    /// アイテム取得時のアイテム表示削除等処理
    /// </summary>
    /// <param name="ItemName">アイテム名称</param>
    protected override void Item_ItemGet(string ItemName)
    {
        // A false result returns before BaseZoomEnd, so when the add fails the zoom stays open and
        // the scene object stays in place.
        bool blGet = GC.C_ItemManager.BaseItemGet(ItemName);  //blGet・・・アイテム取得成功時true
        
        //アイテム追加失敗時は処理スルー
        if (!blGet) {
            return;
        }
        
        GC.C_ItemManager.BaseZoomEnd("Solo");              //アイテムズーム終了処理(Solo引数はズーム追加しない状態で終了する処理)


        // 表示させているアイテムオブジェクトを非表示にする。
        if (ItemName == "st04_Alcohol")
        {
            // goAlcohol holds whichever alcohol object was spawned last, normally the pickup from
            // Floor2_View4.
            Destroy(C_InstObj_Stage.goAlcohol);
        }
        else if (ItemName == "st04_Match")
        {
            // Floor2_View1 stores the match pickup in goFire, so destroying goFire removes the
            // match from the view; IE_WaitEvent later reuses the same field for the fire object.
            Destroy(C_InstObj_Stage.goFire);
        }

    }
    #endregion


    /// <summary>
    /// 移動オブジェクトクリック時処理
    /// </summary>
    /// <param name="TouchObjName">クリックされたオブジェクト名</param>
    protected override void ZoomObjTouchEvent(string TouchObjName)
    {
    }


    /// <summary>
    /// アニメーション終了時処理
    /// </summary>
    /// <param name="AnimeType">アニメーションゲームオブジェクト名</param>
    #region ========== Game内関連の処理  ==========
    protected override void GameAnimationEnd(string AnimeType)
    {
        //　アニメーション　種類分け
        switch (AnimeType)
        {
            case "BoogirNigeta": // 不審者逃走後の処理
                // Clears MsButtonFlg, hands the whole view holder (figure, alcohol and fire
                // objects) to _InstantiateObjectSDestroy, then starts talk st4_06.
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
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");

        GC.C_TalkingManager.TalkingStart("st4_01", false);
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

            case "Ev_02":   // 背景ズーム終了処理
                BgEvent._Bass_ObjectEvent("_ViewSeting");
                break;
        }
    }
    #endregion


    /// <summary>
    /// Boogie（不審者）タッチイベント処理
    /// </summary>
    /// <param name="BoogieType">Boogie（不審者）オブジェクト名</param>
    #region ========== Boogie ==========
    protected override void BoogieTouch(string BoogieType)
    {

        switch (BoogieType)
        {
            case "bg8_BoogieS":
                // A selected alcohol moves the counter to 2 whatever its current value, consumes
                // the item, plays the alcohol clip and spawns the poured alcohol. Floor1_View2
                // spawns this object again at count 2 after a view change.
                if (GC.C_ItemManager._ItemSelectFlgReturn("st04_Alcohol")) {
                    mintEventCount = 2;
                    GC.C_ItemManager._ItemDellete("st04_Alcohol");
                    GC.C_AudioManager._SE_Play("alcohol");
                    C_InstObj_Stage.goAlcohol = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_bg8_alcohol", GC.C_BassGameManager.TfBasePanel1_Vies);
                }
                else if (mintEventCount == 2 && GC.C_ItemManager._ItemSelectFlgReturn("st04_Match")) {
                    // The match only works at count 2. The counter goes to 3 before the coroutine
                    // starts, so a second touch during the waits falls to the else branch, and
                    // Floor1_View2 no longer spawns the figure.
                    StopMove();
                    mintEventCount = 3;
                    // The coroutine is started by its name string, so renaming IE_WaitEvent also
                    // means changing this literal.
                    StartCoroutine("IE_WaitEvent");
                }
                else
                {
                    // Any other touch, including the match used before the alcohol, replays talk
                    // st4_03.
                    GC.C_TalkingManager.TalkingStart("st4_03", false);
                }
                break;

        }

    }

    /// <summary>
    /// 不審者とのイベントが終わるまでの処理
    /// </summary>
    /// <returns></returns>
    IEnumerator IE_WaitEvent()
    {
        
        // マッチは消す
        GC.C_ItemManager._ItemDellete("st04_Match");

        //　マッチを擦る
        GC.C_AudioManager._SE_Play("match");

        // マッチ擦る音の長さ待ち
        yield return new WaitForSeconds(GC.C_AudioManager._SE_ReturnAudioLength("match") + 0.5f);

        // //　火がつく
        C_InstObj_Stage.goFire = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_bg8_Fire", GC.C_BassGameManager.TfBasePanel1_Vies);
        // Both waits take their length from the audio manager: the match wait adds 0.5 s (a 1.2 s
        // clip gives 1.7 s) and the fire wait is the bare clip length. After that, Nigeru is
        // called on the bg8_Boogie component of goBoogie and tamuro stops.
        GC.C_AudioManager._SE_Play("fire1");

        // 燃え音の長さ待ち
        yield return new WaitForSeconds(GC.C_AudioManager._SE_ReturnAudioLength("fire1"));
        
        // // 不審者逃げる
        C_InstObj_Stage.goBoogie.GetComponent<bg8_Boogie>().Nigeru();

        // タムロ停止
        GC.C_AudioManager._SE_Stop("tamuro");

    }

    #endregion


    /// <summary>
    /// ボイラー関連のイベント作成
    /// </summary>
    /// <param name="Type">処理内容</param>
    #region ========== BOILER ==========
    protected override void bg8_Door(string Type)
    {
        switch (Type)
        {
            case "Touch":
                // A door touch only answers once the match event has set the counter to 3; the
                // OpenRock case does nothing in this stage.
                if (mintEventCount == 3)
                {
                    GC.C_TalkingManager.TalkingStart("st4_07", false);
                }
                break;
            case "OpenRock":
                break;
        }
    }
    #endregion

    /// <summary>
    /// 移動ボタンを押した時のリセット処理
    /// </summary>
    protected override void ViewSwitchUpdate()
    {
        // Resets shared state on every view change: tamuro stops, the talk flag goes off, all
        // iTween tweens stop, and the view holder is handed to _InstantiateObjectSDestroy, which
        // is why each Floor handler spawns its objects again.
        GC.C_AudioManager._SE_Stop("tamuro");
        GC.C_BassGameManager.boTalkFlg = false; // キャラ会話フラグOFF
        iTween.Stop();
        CMethod._InstantiateObjectSDestroy(ref C_InstObj_Stage);

        // フッター管理
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }


    #region ========== View画面　クリック処理関連 ==========
    /// <summary>
    /// 背景真ん中
    /// </summary>

    protected override void Floor2_View1()
    {
        // The match pickup appears only until st04_Match is collected, and it is stored in goFire
        // (see Item_ItemGet).
        if (!GC.C_ItemManager._ItemGetFlgReturn("st04_Match")) { C_InstObj_Stage.goFire = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_bg1_Match", GC.C_BassGameManager.TfBasePanel1_Vies); }
    }

    /// <summary>
    /// 背景4
    /// </summary>
    protected override void Floor2_View4()
    {
        // The alcohol pickup likewise appears only until st04_Alcohol is collected.
        if (!GC.C_ItemManager._ItemGetFlgReturn("st04_Alcohol")) { C_InstObj_Stage.goAlcohol = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_bg87_alcohol", GC.C_BassGameManager.TfBasePanel1_Vies); }
    }
   
    protected override void Floor1_View2()
    {
        // At count 0 the counter goes to 1, tamuro starts, the figure spawns and talk st4_03
        // plays. At count 1 or 2 the figure spawns again without the talk, and at 3 or more
        // nothing is spawned.
        if (mintEventCount == 0)
        {
            mintEventCount++;
            GC.C_AudioManager._SE_Play("tamuro");
            this.C_InstObj_Stage.goBoogie =  CMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_bg8_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
            GC.C_TalkingManager.TalkingStart("st4_03", false);
        }
        else if (3 > mintEventCount) {
            GC.C_AudioManager._SE_Play("tamuro");
            this.C_InstObj_Stage.goBoogie =  CMethod._ObjectInstanceStartRetrun("GameMain/Common/st00_bg8_BoogieS", GC.C_BassGameManager.TfBasePanel1_Vies);
        }
        
        // At count 2 the poured alcohol from BoogieTouch is spawned again, because the view change
        // cleared the holder.
        if (mintEventCount == 2) { C_InstObj_Stage.goAlcohol = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_bg8_alcohol", GC.C_BassGameManager.TfBasePanel1_Vies); }
    }


    /// <summary>
    /// Floor1 View3 日記の表示
    /// </summary>
    protected override void Floor1_View3()
    {
        // The diary appears only while bl_Diary_ViewFlg is set, and Item_DiaryGet removes it
        // through goSt00_Diary.
        if (GC.C_BassGameManager.bl_Diary_ViewFlg) { 
            //効果音：メニュー画面の操作音
            GC.C_AudioManager._SE_SetData("tuika", false, 1.0f, false);

            C_InstObj_Stage.goSt00_Diary = CMethod._ObjectInstanceStartRetrun("GameMain/Stage04/st4_Diary", GC.C_BassGameManager.TfBasePanel1_Vies);
        }
    }


    protected override void Floor1_View0()
    {
        // Reverses what Floor0_View0 sets: smoke on, view movement allowed and footer back to
        // ViewMove.
        Bass_ViewSmoke(true);
        GC.C_BaseViewManager._blViewMoveFlg = true;
        GC.C_BaseViewManager._Footer_Change("ViewMove", "", "");
    }

    protected override void Floor0_View0()
    {
        // With blFloor0SwitchFlg off, this hides the smoke, switches the footer to NotButton,
        // blocks view movement and spawns Chika_Dakunesu; with the flag on, nothing happens here.
        if (!GC.C_BassStage.blFloor0SwitchFlg)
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
        /// IE_WaitEvent reads goBoogie after both waits to call Nigeru, so this field must hold the
        /// bg8_Boogie object while that coroutine runs.
        /// </summary>
        public GameObject goBoogie { get; set; }
        public GameObject goAlcohol { get; set; }
        public GameObject goFire { get; set; }
        public GameObject goDauknesu { get; set; }
        public GameObject goSt00_Diary { get; set; }
    }
    #endregion

}
