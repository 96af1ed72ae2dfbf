/*
 * Builds the stage select, stage clear, gallery and ending screens the same way: a camera, then a
 * UI Root whose tagged MainPanel carries the screen's manager, then buttons or fields made under
 * that panel and handed to the manager, and ActivateRoots last, so every field is set before the
 * objects are switched on.
 */
using UnityEngine;

/// <summary>
/// ステージセレクト、クリア、ギャラリー、エンディングの組み立て
/// </summary>
public static partial class GameStart
{
	/// <summary>
	/// UIRootとその下のメインパネル(タグMainPanel：ボタンのブラックアウトの親)
	/// </summary>
	private static GameObject MainPanel()
	{
		GameObject goRoot = Root("UI Root");
		Add<UIRoot>(goRoot);
		GameObject goMain = Obj("MainPanel", goRoot);
		goMain.tag = "MainPanel";
		return goMain;
	}

	//------------------------
	// Scene_StageSleect
	//------------------------
	private static void BuildStageSelect()
	{
		BuildCamera();
		GameObject goMain = MainPanel();
		StageSelectMng ssm = Add<StageSelectMng>(goMain);
		ssm.goMainPanel = goMain;
		// ステージボタン：開いているものはそのステージから、ロック中はStartでコライダーが切られる
		ssm.goStages = new GameObject[10];
		for (int i = 0; i < ssm.goStages.Length; i++)
		{
			// The "00" format gives Stage01 to Stage10 for i from 0 to 9, which are also the
			// sprite names, and each button passes its stage number, 1 to 10, as intArgument to
			// AppLoadSelectStart, with the start sound and blackout on.
			ssm.goStages[i] = AppButton("Stage" + (i + 1).ToString("00"), goMain, "AppLoadSelectStart", "start", true, i + 1);
		}
		AppButton("Button_Back", goMain, "AppLoadTitle");
		ActivateRoots();
	}

	//------------------------
	// Scene_StageClear
	//------------------------
	private static void BuildStageClear()
	{
		BuildCamera();
		GameObject goMain = MainPanel();
		StageClearMng scm = Add<StageClearMng>(goMain);
		scm.goMainPanel = goMain;
		scm.goNextBtn = AppButton("Button_Next", goMain, "AppLoadNextStage", "start");
		AppButton("Button_Title", goMain, "AppLoadTitle");
		AppButton("Button_StageSelect", goMain, "AppLoadTitle_GamePllaing");
		ActivateRoots();
	}

	//------------------------
	// Scene_Gallery
	//------------------------
	private static void BuildGallery()
	{
		BuildCamera();
		GameObject goMain = MainPanel();
		GalleryMng gm = Add<GalleryMng>(goMain);
		// 開放済みの番号だけ表示、タップでseeGallery(番号)
		gm.goNumbers = new GameObject[10];
		for (int i = 0; i < gm.goNumbers.Length; i++)
		{
			gm.goNumbers[i] = GameButton("Gallery" + (i + 1).ToString("00"), goMain, GameButtonManager.enumTargetType.ObjectSelect, "seeGallery", goMain);
			GameButtonManager gbm = gm.goNumbers[i].GetComponent<GameButtonManager>();
			// GameButton does not set an argument, so the use flag and the gallery number, 1 to
			// 10, are filled in afterwards on the same GameButtonManager.
			gbm.ArgumentUseFlg = true;
			gbm.intArgument = i + 1;
		}
		AppButton("Button_Back", goMain, "AppLoadTitle");
		ActivateRoots();
	}

	//------------------------
	// Scene_Ending
	//------------------------
	private static void BuildEnding()
	{
		BuildCamera();
		GameObject goMain = MainPanel();
		// エンディングのPrefab(Ending/NormalEnd、Ending/TrueEnd)はこの下に生成
		EndingMng em = Add<EndingMng>(goMain);
		em.ParTrf = goMain.transform;
		ActivateRoots();
	}
}
