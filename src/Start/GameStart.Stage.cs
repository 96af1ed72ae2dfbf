/*
 * Builds the stage screen: a camera, then a UI Root whose GameMainPanel carries BassGameManager,
 * which gets seven child panels and the hint button, beside BaseViewManager, ItemManager and
 * TalkingManager; the header and footer under the sixth panel go, with the panel and UIRoot, to
 * NGUI_PanelScalable, all before ActivateRoots.
 */
using UnityEngine;

/// <summary>
/// ステージ画面(Scene_Stage)の組み立て
/// ステージのクラス(Stage0～Stage10)はBassGameManagerが追加する
/// </summary>
public static partial class GameStart
{
	private static void BuildStage()
	{
		BuildCamera();
		GameObject goRoot = Root("UI Root");
		UIRoot uiRoot = Add<UIRoot>(goRoot);

		// ゲーム画面のパネル：マネージャーと、生成物をぶら下げる7枚のパネル
		GameObject goMain = Obj("GameMainPanel", goRoot);
		goMain.tag = "GameMainPanel";
		BassGameManager bgm = Add<BassGameManager>(goMain);
		bgm.TfBasePanel1_Vies = Obj("TfBasePanel1_Vies", goMain).transform;
		bgm.TfBasePanel2_EffcPar = Obj("TfBasePanel2_EffcPar", goMain).transform;
		bgm.TfBasePanel3_Zm = Obj("TfBasePanel3_Zm", goMain).transform;
		bgm.TfBasePanel4_Talk = Obj("TfBasePanel4_Talk", goMain).transform;
		bgm.TfBasePanel5_HintHelp = Obj("TfBasePanel5_HintHelp", goMain).transform;
		bgm.TfBasePanel6_HedFoot = Obj("TfBasePanel6_HedFoot", goMain).transform;
		bgm.TfBasePanel7_EffcAll = Obj("TfBasePanel7_EffcAll", goMain).transform;

		// ヘッダー(現在地とヒントボタン)とフッター
		GameObject goHeader = Obj("Header", bgm.TfBasePanel6_HedFoot.gameObject);
		Sprite(Obj("ViewSpot", goHeader), "spot01");
		bgm.goHintButton = GameButton("Button_Hint", goHeader, GameButtonManager.enumTargetType.GameMainPanel, "HintView");
		// GameButton already gave this button a sprite named Button_Hint; Sprite reuses that
		// UISprite, so the button ends with one sprite component named button_hint1.
		bgm.uisHintButton = Sprite(bgm.goHintButton, "button_hint1");
		GameObject goFooter = Obj("Footer", bgm.TfBasePanel6_HedFoot.gameObject);

		Add<BaseViewManager>(goMain);
		Add<ItemManager>(goMain);
		Add<TalkingManager>(goMain);

		NGUI_PanelScalable nps = Add<NGUI_PanelScalable>(goRoot);
		nps.C_UIRoot = uiRoot;
		nps.tfMainPanel = goMain.transform;
		nps.tfHeaderBar = goHeader.transform;
		nps.tfFooterBar = goFooter.transform;

		ActivateRoots();
	}
}
