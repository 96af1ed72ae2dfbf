/*
 * Base MonoBehaviour for a stage: it registers itself as GC.C_BassStage, loads the shared audio,
 * builds the background for a floor and view pair, and handles common fade, input-lock, item and
 * zoom events. Most public Bass_ methods do the shared work first and then call a protected
 * virtual hook, usually named like the method without Bass_, which a stage subclass overrides.
 * Animation and tween callbacks come back through Bass_GameAnimationEnd as event names, and
 * WaitTimeEvent feeds the same method after a delay. Input is locked by MsButtonFlg false,
 * boTalkFlg true and a plain footer, and unlocked by the reverse with the "ViewMove" footer.
 * C_InstObj_View holds the live background, smoke and spot sprite that view switches and zooms
 * replace.
 */
using System;
using System.Collections;
using UnityEngine;
using MyLibrary;

public class BassStage : BassStageVariable {

	/// <summary>
	/// Clip name picked by BoogieVoiseSet; BoogieVoisePlay plays whatever was last picked, so a set
	/// has to come before any play.
	/// </summary>
	private string BoogieVoise;
	/// <summary>
	/// Hand-off from WaitTimeEvent to its coroutine, which reads both values before its first
	/// yield, so they only need to hold while StartCoroutine runs.
	/// </summary>
	private float mWaitTime;
	private string mNextEvent;

	/// <summary>
	/// Bass_Bg component of the current background, replaced by every floor builder case and nulled
	/// on teardown.
	/// </summary>
	public Bass_Bg BgEvent = new Bass_Bg();

	#region---Import----
	/// <summary>
	/// Releases the C_InstObj_View objects through MyMethod and drops BgEvent before the subclass
	/// hook runs, so the hook must not rely on BgEvent.
	/// </summary>
	public void Bass_StageOnDestroy() {
		MyMethod._InstantiateObjectSDestroy(ref C_InstObj_View);
		BgEvent = null;
		StageOnDestroy();
	}

	protected virtual void StageOnDestroy() {
	}

	/// <summary>
	/// Shared setup runs before AwakeStage, so an override already finds GC.C_BassStage pointing
	/// here and the common sounds registered.
	/// </summary>
	protected virtual void Awake() {
		Bass_AwakeStage();
		AwakeStage();
	}

	/// <summary>
	/// Shared start runs first so StartStage can build views: the spot sprite is bound and input is
	/// already locked.
	/// </summary>
	protected virtual void Start() {
		Bass_StartStage();
		StartStage();
	}

	private void Bass_AwakeStage() {
		// Global registration; calls through GC.C_BassStage, including those inside this class,
		// reach the most recently awoken stage.
		GC.C_BassStage = this;
		mintEventCount = 0;

		// "bgm02" is only registered here; it starts in Bass_Awake_LogoAnimeEnd after the logo,
		// along with these common UI sound effects.
		GC.C_AudioManager._BGM_SetData("bgm02", true, 1, true);
		GC.C_AudioManager._SE_SetData("item", true, 1);
		GC.C_AudioManager._SE_SetData("itemselect", true, 1);
		GC.C_AudioManager._SE_SetData("view", true, 1);
		GC.C_AudioManager._SE_SetData("cancel", true, 1);
		GC.C_AudioManager._SE_SetData("subtitle", true, 1);
		GC.C_AudioManager._SE_SetData("button", true, 1);
	}

	protected virtual void AwakeStage() {
	}

	private void Bass_StartStage() {
		// Floor builders write this sprite's spriteName, so this has to run before any
		// Bass_ViewSwitch or those writes hit a null reference.
		C_InstObj_View.uisSpot = GC.C_BassGameManager.TfBasePanel6_HedFoot.FindChild("Header/ViewSpot").gameObject.GetComponent<UISprite>();
		GC.C_TalkingManager.AwakeTalkingManager();
		// The stage starts with input locked; it stays locked until the logo tween calls
		// Bass_Awake_LogoAnimeEnd.
		StopMove();
	}

	protected virtual void StartStage() {
	}
	#endregion

	#region ---OverrideNothingMethod---

	/// <summary>
	/// Stores the three resource and tag strings unchanged; IconFunctionName is set to the same
	/// handler name for every item.
	/// </summary>
	protected void Set_ClassItemSetting_Data(ref ClassItemSetting Ca, string ItemName, string ZoomResourceloadPaht, string IconResourceloadPaht, string TextTag) {
		Ca.ItemName = ItemName;
		Ca.IconFunctionName = "BaseItemIconSelecteOn";
		Ca.stZoomRePas = ZoomResourceloadPaht;
		Ca.stIconRePas = IconResourceloadPaht;
		Ca.stTextTag = TextTag;
	}
	#endregion

	//BGM開始 : ロゴ演出終了後にTween(Animation)から呼ばれる
	public void Bass_Awake_LogoAnimeEnd() {
		// The "subtitle" effect is released once the logo ends, then BGM starts and input is
		// unlocked with the same three steps as MoveFloor_End.
		GC.C_AudioManager._SE_Destroy("subtitle");
		GC.C_AudioManager._BGM_Play("bgm02");
		BtnActController.MsButtonFlg = true;
		GC.C_BaseViewManager._Footer_Change("ViewMove");
		GC.C_BassGameManager.boTalkFlg = false;
		// Smoke is created only if no Fogs object exists yet, so repeated logo ends do not stack
		// smoke.
		Bass_ViewSmoke(true);  //煙

		Awake_LogoAnimeEnd();
	}

	protected virtual void Awake_LogoAnimeEnd() {
	}

	//アニメーション終了イベント : Animationから呼ばれる
	public void Bass_GameAnimationEnd(string AnimeType) {
		// Names not listed skip straight to the override; "BoogieLockEndBrd" and "OpenRock"-style
		// events from zoom scripts have no base action here.
		switch (AnimeType) {
			case "StartClear":
				GC.C_BassGameManager.StageClear();
				break;

			case "GameOver":
				GC.C_BassGameManager.BloodEfect_GameOver();
				break;

			case "GameOver_View":
				GC.C_BassGameManager.GameOver();
				break;

			case "DiaryGet_Message_Close":
				GC.C_AudioManager._SE_Destroy("tuika");
				break;

			case "DakutoMove":
				break;

			case "MoveFloor_St":
			// Floor move is two-phase: the view is rebuilt from the floor and view numbers already
			// stored on the game manager, then a 0.3 black fade runs with "MoveFloor_End" as its
			// end event, the case below that unlocks input.
			GC.C_BassStage.Bass_ViewSwitch(GC.C_BassGameManager.intFloorNo, GC.C_BassGameManager.intViewNo);
				GC.C_BassStage.InstanceBlackEffectStart("MoveFloor_End", 0.3f, 1, 0);
				break;

			case "MoveFloor_End":
				BtnActController.MsButtonFlg = true;
				GC.C_BassGameManager.boTalkFlg = false;
				GC.C_BaseViewManager._Footer_Change("ViewMove");
				break;
		}

		GameAnimationEnd(AnimeType);
	}

	protected virtual void GameAnimationEnd(string AnimeType) {
	}

	//黒と白の背景を出すやつ
	public void InstanceBlackEffectStart(string EndEvent, float fDtime = 1, float fFrom = 1, float fTo = 0) {
		BtnActController.MsButtonFlg = false;
		GC.C_BassGameManager.boTalkFlg = true;
		GC.C_BaseViewManager._Footer_Change();
		GameObject stretObj = MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B", GC.C_BassGameManager.TfBasePanel7_EffcAll);
		MyMethod._setTweenAlpha(ref stretObj, EndEvent, fDtime, fFrom, fTo);
	}

	/// <summary>
	/// Same sequence as InstanceBlackEffectStart with the white overlay prefab.
	/// </summary>
	public void InstanceWhiteEffectStart(string EndEvent, float fDtime = 1, float fFrom = 1, float fTo = 0) {
		BtnActController.MsButtonFlg = false;
		GC.C_BassGameManager.boTalkFlg = true;
		GC.C_BaseViewManager._Footer_Change();
		GameObject stretObj = MyMethod._ObjectInstanceStartRetrun("Effects/Efect_W", GC.C_BassGameManager.TfBasePanel7_EffcAll);
		MyMethod._setTweenAlpha(ref stretObj, EndEvent, fDtime, fFrom, fTo);
	}

	public void BoogieVoiseSet() {
		// Random.Range with int arguments excludes the upper bound, so the name is voice1 to
		// voice5; the clip is only registered here, not played.
		BoogieVoise = "voice" + UnityEngine.Random.Range(1, 6);
		GC.C_AudioManager._VOICE_SetData(BoogieVoise, false, 1);
	}

	public void BoogieVoisePlay() {
		GC.C_AudioManager._VOICE_Play(BoogieVoise);
	}

	/// <summary>
	/// Only "st00_Diary" has base handling: it starts talk "st0_20" and opens the diary zoom naming
	/// Bass_Item_DiaryGet as its end callback; every item name then reaches the override.
	/// </summary>
	public void Bass_Item_GetItemZoomStart(string ItemName) {
		switch (ItemName) {
			case "st00_Diary":
				GC.C_TalkingManager.TalkingStart("st0_20", true);
				GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st00_Diary", MyDataType.ITEM_ICON_ZOOM_DEPTH, "Bass_Item_DiaryGet");
				break;
		}

		Item_GetItemZoomStart(ItemName);
	}

	protected virtual void Item_GetItemZoomStart(string ItemName) {
	}

	private void Bass_Item_ItemGet(string ItemName) {
		Item_ItemGet(ItemName);
	}

	protected virtual void Item_ItemGet(string ItemName) {
	}

	private void Bass_Item_DiaryGet() {
		// Writes '1' into the gallery at the zero-based stage index: stage 3 writes index 2.
		GC.C_GameDataManager._SAVEGameDate("Gallery", GC.C_BassGameManager.IntNowStageNo - 1, '1');
		GC.C_BassGameManager.bl_Diary_ViewFlg = false;
		// Closes the "Solo" zoom, then shows the message and plays "tuika", which is released when
		// the message animation reports "DiaryGet_Message_Close".
		GC.C_ItemManager.BaseZoomEnd("Solo");
		MyMethod._ObjectInstanceStart("GameMain/Common/DiaryGet_Message", GC.C_BassGameManager.TfBasePanel7_EffcAll);
		GC.C_AudioManager._SE_Play("tuika");

		Item_DiaryGet();
	}

	protected virtual void Item_DiaryGet() {
	}

	public void WaitTimeEvent(string AnimeType, float WaitTime) {
		// Each wait keeps the event name and time it was started with, so waits may overlap.
		mNextEvent = AnimeType;
		mWaitTime = WaitTime;
		// Started by name, so StopCoroutine("IE_WaitTimeEvent") would cancel every pending wait
		// together.
		StartCoroutine("IE_WaitTimeEvent");
	}
	private IEnumerator IE_WaitTimeEvent() {
		// The coroutine runs synchronously up to the yield inside StartCoroutine, so the name copy
		// and the WaitForSeconds duration are both taken at start: WaitTimeEvent("MoveFloor_St",
		// 2) calls Bass_GameAnimationEnd("MoveFloor_St") 2 seconds later.
		string NextEvent = mNextEvent;
		yield return new WaitForSeconds(mWaitTime);
		// Cleared before the handler runs, so a WaitTimeEvent started from inside the handler stays.
		mWaitTime = 0f;
		mNextEvent = string.Empty;
		Bass_GameAnimationEnd(NextEvent);
	}

	/// <summary>
	/// Input lock shared by Start and the fade effects; the "ViewMove" footer cases reverse it.
	/// </summary>
	public void StopMove() {
		BtnActController.MsButtonFlg = false;
		GC.C_BassGameManager.boTalkFlg = true;
		GC.C_BaseViewManager._Footer_Change();
	}

	public void Bass_ZoomInit() {
		ZoomInit();
	}

	protected virtual void ZoomInit() {
	}

	/// <summary>
	/// ビューのオブジェタップイベント呼び出し
	/// </summary>
	public void Bass_ObjTouchEvent(string TouchObjName) {
		ObjTouchEvent(TouchObjName);
	}

	protected virtual void ObjTouchEvent(string TouchObjName) {
	}

	/// <summary>
	/// ズームのオブジェタップイベント呼び出し
	/// </summary>
	public void Bass_ZoomObjTouchEvent(string TouchObjName) {
		ZoomObjTouchEvent(TouchObjName);
	}

	protected virtual void ZoomObjTouchEvent(string TouchObjName) {
	}

	/// <summary>
	/// ムービー再生開始	 : 呼び方　指定イベント名のムービー再生開始
	/// </summary>
	public void Bass_TakingEventStart(string EventType) {
		TakingEventStart(EventType);
	}

	protected virtual void TakingEventStart(string EventType) {
	}

	/// <summary>
	/// ブギ再生
	/// </summary>
	public void Bass_BoogieTouch(string BoogieType) {
		BoogieTouch(BoogieType);
	}

	protected virtual void BoogieTouch(string BoogieType) {
	}

	/// <summary>
	/// ナース再生
	/// </summary>
	public void Bass_NurseTouch() {
		NurseTouch();
	}

	protected virtual void NurseTouch() {
	}

	#region---ビューのオブジェ関連-----
	public void Bass_bg1_Concent() {
		bg1_Concent();
	}
	/// <summary>
	/// Hint talks in these bg1 handlers start only while the hint button is visible.
	/// </summary>
	protected virtual void bg1_Concent() {
		if (GC.C_BassGameManager.goHintButton.activeSelf) {
			GC.C_TalkingManager.TalkingStart("st0_01", false);
		}
	}

	public void Bass_bg1_Curtain() {
		bg1_Curtain();
	}
	protected virtual void bg1_Curtain() {
		if (GC.C_BassGameManager.goHintButton.activeSelf) {
			GC.C_TalkingManager.TalkingStart("st0_02", false);
		}
	}

	public void Bass_bg1_Door() {
		bg1_Door();
	}
	protected virtual void bg1_Door() {
		// Zoom pattern: destroy the view background, clear its reference, let the subclass react
		// through ViewSwitchUpdate, open the zoom prefab, then unload assets the destroyed
		// background no longer holds.
		Destroy(C_InstObj_View.goBgObj);
		C_InstObj_View.goBgObj = null;
		ViewSwitchUpdate();
		GC.C_ItemManager.BaseZoomStart("GameMain/Common/st00_Zoom_bg1_Door", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
		Resources.UnloadUnusedAssets();
	}


	public void Bass_bg1_Sheet() {
		bg1_Sheet();
	}
	protected virtual void bg1_Sheet() {
		Debug.Log("Sheet = " + GC.C_BassGameManager.goHintButton.activeSelf);
		if (GC.C_BassGameManager.goHintButton.activeSelf) {
			GC.C_TalkingManager.TalkingStart("st0_03", false);
		}
	}

	public void Bass_bg1_Mado() {
		bg1_Mado();
	}
	protected virtual void bg1_Mado() {
	}

	public void Bass_bg1_BedUnder() {
		bg1_BedUnder();
	}
	protected virtual void bg1_BedUnder() {
	}

	public void Bass_bg2_Door() {
		bg2_Door();
	}
	protected virtual void bg2_Door() {
		Destroy(C_InstObj_View.goBgObj);
		C_InstObj_View.goBgObj = null;
		ViewSwitchUpdate();
		// Opens the same desk zoom as the "Zoom" case of Bass_bg5_ZoomDesk.
		GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_View_Bg5_Desk", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
		Resources.UnloadUnusedAssets();
	}

	public void Bass_bg5_ZoomDesk(string Type) {
		// Only "Zoom" replaces the view; the other types, and names such as "OpenRock" from the
		// number lock, reach bg5_ZoomDesk alone.
		switch (Type) {
			case "Zoom":
				Destroy(C_InstObj_View.goBgObj);
				C_InstObj_View.goBgObj = null;
				ViewSwitchUpdate();
				GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_View_Bg5_Desk", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				Resources.UnloadUnusedAssets();
				break;

			case "hikidashi_Open":
				break;

			case "hikidashi_Close":
				break;

			case "kinko":
				break;
		}

		bg5_ZoomDesk(Type);
	}
	protected virtual void bg5_ZoomDesk(string Type) {

	}

	public void Bass_bg5_ZoomBreaker(string Type) {
		switch (Type) {
			case "Zoom":
				// The breaker zoom opens over the current view without destroying its background.
				GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_Bg5_Breaker", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				break;
		}

		bg5_ZoomBreaker(Type);
	}
	protected virtual void bg5_ZoomBreaker(string Type) {
		switch (Type) {
			case "LiverUP":
				break;

			case "LiverDOWN":
				break;

			case "SetHughes":
				break;
		}
	}

	public void Bass_bg6_ZoomHaisuikou(string Type) {
		switch (Type) {
			case "Zoom":
				// Registered on each zoom because Bass_ViewSwitch destroys all sound effects;
				// "Futa_Open" then plays it.
				GC.C_AudioManager._SE_SetData("kati", false, 1);
				Destroy(C_InstObj_View.goBgObj);
				C_InstObj_View.goBgObj = null;
				ViewSwitchUpdate();
				GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_View_Bg6_Haisuikou", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				Resources.UnloadUnusedAssets();
				break;

			case "Futa_Open":
				GC.C_AudioManager._SE_Play("kati");
				break;
		}

		bg6_ZoomHaisuikou(Type);

	}
	protected virtual void bg6_ZoomHaisuikou(string Type) {
	}

	public void Bass_bg6_Mirror(string Type) {
		switch (Type) {
			case "Zoom":
				Destroy(C_InstObj_View.goBgObj);
				C_InstObj_View.goBgObj = null;
				ViewSwitchUpdate();
				GC.C_ItemManager.BaseZoomStart("GameMain/Common/Zoom_View_Bg6_Mirror", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				// "mirror" is registered by Floor1_View case 1, so this works only after that view
				// was built.
				GC.C_AudioManager._SE_Play("mirror");
				Resources.UnloadUnusedAssets();
				break;

			case "Narsu":
				break;
		}

		this.bg6_Mirror(Type);
	}

	protected virtual void bg6_Mirror(string Type) {
	}

	public void Bass_bg8_Door(string Type) {
		switch (Type) {
			case "Touch":
				// "tobira" is registered by Floor1_View case 2 and by the no-boiler branch of
				// Floor0_View case 1.
				GC.C_AudioManager._SE_Play("tobira");
				break;
		}
		bg8_Door(Type);
	}

	protected virtual void bg8_Door(string Type) {
	}

	public void Bass_bg10_ZoomDuct(string Type) {
		switch (Type) {
			case "Zoom":
				Destroy(C_InstObj_View.goBgObj);
				C_InstObj_View.goBgObj = null;
				ViewSwitchUpdate();
				// The black fade ends with "DakutoMove", which has no base action; from stage 8 on
				// the voice chosen in Floor0_View case 0 plays with the zoom.
				InstanceBlackEffectStart("DakutoMove", 0.6f, 1, 0);
				GC.C_ItemManager.BaseZoomStart("GameMain/Common/bg10_Zoom_Duct", MyDataType.STAGE_OBJ_ZOOM_DEPTH);
				if (8 <= GC.C_BassGameManager.IntNowStageNo) {
					BoogieVoisePlay();
				}
				Resources.UnloadUnusedAssets();
				break;
		}

		bg10_ZoomDuct(Type);

	}

	protected virtual void bg10_ZoomDuct(string Type) {
	}
	#endregion
	private void SetBgEvent(ref GameObject TargetObj) {
		Bass_Bg Bgb = TargetObj.GetComponent<Bass_Bg>();
	}

	//煙のOn Off
	public void Bass_ViewSmoke() {
		// Brings the smoke object in line with blSmokeViewFlg: creates it only when wanted and
		// absent, destroys it only when unwanted and present.
		if (blSmokeViewFlg && null == C_InstObj_View.goSmoke) {
			C_InstObj_View.goSmoke = MyMethod._ObjectInstanceStartRetrun("Effects/Fogs", GC.C_BassGameManager.TfBasePanel2_EffcPar);
		} else if (!blSmokeViewFlg && null != C_InstObj_View.goSmoke) {
			Destroy(C_InstObj_View.goSmoke);
			C_InstObj_View.goSmoke = null;
		}
	}

	//trueで煙を表示
	public void Bass_ViewSmoke(bool ViewFlg) {
		blSmokeViewFlg = ViewFlg;
		Bass_ViewSmoke();
	}

	/// <summary>
	/// Tears the old view down fully before building, including all BGM, effects and voices, so
	/// each floor case re-registers the sounds its view needs; a floor number outside 0 to 3 leaves
	/// no background.
	/// </summary>
	public void Bass_ViewSwitch(int intFloorNo, int intViewNo) {
		Destroy(C_InstObj_View.goBgObj);
		C_InstObj_View.goBgObj = null;
		GC.C_BassGameManager.BoogieViswFlg = false;

		ViewSwitchUpdate();

		GC.C_AudioManager._BGM_DestroyALL();
		GC.C_AudioManager._SE_DestroyALL();
		GC.C_AudioManager._VOICE_DestroyALL();


		switch (intFloorNo) {
			//４階
			case 3:
				Floor3_View(intViewNo);
				break;
			//３階
			case 2:
				Floor2_View(intViewNo);
				break;
			//２階
			case 1:
				Floor1_View(intViewNo);
				break;
			//１階
			case 0:
				Floor0_View(intViewNo);
				break;
		}

		// Runs after the old background is destroyed and the new one is built, so only assets
		// still in use stay loaded.
		Resources.UnloadUnusedAssets();
	}

	protected virtual void ViewSwitchUpdate() {
	}

	public void Bass_ZoomSwitch() {

		ZoomSwitchUpdate();
	}
	protected virtual void ZoomSwitchUpdate() {
	}

	private void Floor3_View(int ViewNo) {
		// Each case sets the header spot sprite, builds the background under the view panel,
		// caches its Bass_Bg in BgEvent and runs the per-view hook; an unlisted ViewNo leaves
		// goBgObj null and BgEvent unchanged.
		Transform tfLoadPanel = GC.C_BassGameManager.TfBasePanel1_Vies;
		switch (ViewNo) {
			case 0:
				C_InstObj_View.uisSpot.spriteName = "spot04";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg4", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor3_View0();
				break;

			case 1:
				C_InstObj_View.uisSpot.spriteName = "spot01";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg1", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor3_View1();
				break;

			case 2:
				C_InstObj_View.uisSpot.spriteName = "spot03";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg3", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor3_View2();
				break;
		}
	}

	private void Floor2_View(int ViewNo) {
		Transform tfLoadPanel = GC.C_BassGameManager.TfBasePanel1_Vies;
		switch (ViewNo) {
			case 0:
				C_InstObj_View.uisSpot.spriteName = "spot04";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg4", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor2_View0();
				break;

			case 1:
				C_InstObj_View.uisSpot.spriteName = "spot01";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg1", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor2_View1();
				break;

			case 2:
				C_InstObj_View.uisSpot.spriteName = "spot03";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg3", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor2_View2();
				break;
			case 3:
				C_InstObj_View.uisSpot.spriteName = "spot05";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg5", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor2_View3();
				break;

			case 4:
				C_InstObj_View.uisSpot.spriteName = "spot07";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg7", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor2_View4();
				break;
		}
	}

	private void Floor1_View(int ViewNo) {
		Transform tfLoadPanel = GC.C_BassGameManager.TfBasePanel1_Vies;
		switch (ViewNo) {
			case 0:
				C_InstObj_View.uisSpot.spriteName = "spot04";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg4", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor1_View0();
				break;

			case 1:
				C_InstObj_View.uisSpot.spriteName = "spot06";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg6", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor1_View1();
				// Registered after the destroy-all in Bass_ViewSwitch so the mirror zoom can play
				// it.
				GC.C_AudioManager._SE_SetData("mirror", false, 1);
				break;

			case 2:
				C_InstObj_View.uisSpot.spriteName = "spot08";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg8", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor1_View2();
				GC.C_AudioManager._SE_SetData("unlock1", false, 1);
				GC.C_AudioManager._SE_SetData("unlock2", false, 1);
				GC.C_AudioManager._SE_SetData("tobira", false, 1);
				break;
			case 3:
				C_InstObj_View.uisSpot.spriteName = "spot09";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg9", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor1_View3();
				break;
		}
	}

	private void Floor0_View(int ViewNo) {
		Transform tfLoadPanel = GC.C_BassGameManager.TfBasePanel1_Vies;
		switch (ViewNo) {
			case 0:
				C_InstObj_View.uisSpot.spriteName = "spot10";
				C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg10", tfLoadPanel);
				BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
				Floor0_View0();
				GC.C_AudioManager._SE_SetData("reian1", false, 1);
				GC.C_AudioManager._SE_SetData("reian2", false, 1);
				BoogieVoiseSet();
				break;

			case 1:
				// GC.C_BassStage is this instance since Awake; the boiler flag picks Bg12 over
				// Bg11.
				if (GC.C_BassStage.blFloor0OpenBoiler) {
					C_InstObj_View.uisSpot.spriteName = "spot12";
					C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg12", tfLoadPanel);
					BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
					Floor0_View1();
				} else {
					C_InstObj_View.uisSpot.spriteName = "spot11";
					C_InstObj_View.goBgObj = MyMethod._ObjectInstanceStartRetrun("GameMain/View/Bg11", tfLoadPanel);
					BgEvent = C_InstObj_View.goBgObj.GetComponent<Bass_Bg>();
					Floor0_View2();
					GC.C_AudioManager._SE_SetData("tobira", false, 1);
				}
				break;
		}
	}

	protected virtual void Floor3_View0() {
	}

	protected virtual void Floor3_View1() {
	}
	protected virtual void Floor3_View2() {
	}

	protected virtual void Floor2_View0() {
	}
	protected virtual void Floor2_View1() {
	}
	protected virtual void Floor2_View2() {
	}
	protected virtual void Floor2_View3() {
	}
	protected virtual void Floor2_View4() {
	}

	protected virtual void Floor1_View0() {
	}
	protected virtual void Floor1_View1() {
	}
	protected virtual void Floor1_View2() {
	}
	protected virtual void Floor1_View3() {
	}

	protected virtual void Floor0_View0() {
	}
	protected virtual void Floor0_View1() {
	}
	protected virtual void Floor0_View2() {
	}
}
