/*
 * Checks startup: the opening scene with empty save strings and bgm03 playing, a single
 * AppMainManager after the opening is reloaded, save slots kept across a reboot from the prefs
 * file with slot 0 as the first-clear mark, and the debug buttons that unlock or reset all data
 * and request a quit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootsIntoTheOpeningWithFreshSaveDataAndOneAppManager()
	{
		Play.Boot();
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		Assert.Equal("0000000000", PlayerPrefs.GetString("StageData"));
		Assert.Equal("0000000000", PlayerPrefs.GetString("Gallery"));
		Assert.True(Play.Heard("bgm03"));

		// Cleared by hand so the assertion below shows that the reload turns the buttons back on.
		BtnActController.MsButtonFlg = false;
		Application.LoadLevel("Scene_Opening");
		Play.Wait(0.1f);
		// Reloading the opening must not add a second manager.
		Assert.Single(Object.FindObjectsOfType(typeof(AppMainManager)));
		Assert.True(BtnActController.MsButtonFlg);
		Play.NoErrors();
	}

	[Fact]
	public void SaveDataIsKeptAcrossRunsAndSlotZeroMarksTheFirstClear()
	{
		Play.Boot();
		GC.C_GameDataManager._SAVEGameDate("StageData", 0);
		GC.C_GameDataManager._SAVEGameDate("StageData", 1);
		// Saving under an unknown name leaves StageData as it was, and reading that name later
		// gives a space.
		GC.C_GameDataManager._SAVEGameDate("Nothing", 1);
		Assert.Equal("1100000000", PlayerPrefs.GetString("StageData"));

		Play.Boot(Play.PrefsFile);
		Assert.True(GC.C_GameDataManager.GameOneClear);
		// With slots 0 and 1 set, the latest stage reported is 2.
		Assert.Equal(2, GC.C_GameDataManager._IntReturnLatestStageData());
		Assert.Equal(' ', GC.C_GameDataManager._ReturnGameOnlyData("Nothing", 0));
	}

	[Fact]
	public void DebugButtonsUnlockOrResetEverythingAndQuit()
	{
		Play.Boot();
		Play.Tap("Button_Skip");
		Play.Wait(1.5f);
		Play.Tap("Button_Title");
		Play.Tap("Button_DebugUnlock");
		Assert.True(Engine.quitRequested);
		Assert.Equal("1111111111", PlayerPrefs.GetString("Gallery"));
		// After the unlock the latest stage reported is 10.
		Assert.Equal(10, GC.C_GameDataManager._IntReturnLatestStageData());

		Engine.quitRequested = false;
		Play.Tap("Button_DebugReset");
		Assert.Equal("0000000000", PlayerPrefs.GetString("StageData"));
		Assert.True(Engine.quitRequested);
	}
}
