/*
 * Each test boots the game with its own save file and drives one screen as a player would. It
 * loads a scene, or sets the saved progress or game data the scene reads, then taps objects by
 * name and waits simulated time. Afterwards it checks the loaded scene, the tree printed by
 * Player.Show, the sounds heard and the logged errors. The tests share the engine's static state,
 * so Play.cs turns off parallel runs.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	/// <summary>
	/// The wait runs frames before the assertion, which fails if the named scene is not the one
	/// loaded after them.
	/// </summary>
	private static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Play.Wait(0.1f);
		Assert.Equal(scene, Engine.loadedScene);
	}

	[Fact]
	public void FirstVisitSkipsToTheTitleAndTheHelpPanelCloses()
	{
		Play.Boot();
		Play.Tap("Button_Skip");
		Play.Wait(1.5f);
		Play.Tap("Button_Title");
		Assert.Contains("Button_Start", Player.Show());
		Assert.DoesNotContain("Button_Gallery", Player.Show());
		Play.Tap("Button_Help");
		Play.Tap("Help");
		Assert.DoesNotContain("Help(Clone)", Player.Show());
		Play.NoErrors();
	}

	[Fact]
	public void SecondVisitShowsFogAndTheGalleryButtonOnlyAfterAClear()
	{
		Play.Boot();
		Load("Scene_Opening");
		Assert.Contains("Fogs(Clone)", Player.Show());
		Assert.DoesNotContain("Button_Gallery", Player.Show());

		// Writing a clear and then booting again with the same prefs file starts a returning
		// player who has the progress saved by the first boot.
		GC.C_GameDataManager._SAVEGameDate("StageData", 0);
		Play.Boot(Play.PrefsFile);
		Load("Scene_Opening");
		Play.Tap("Button_Gallery");
		Play.Wait(1.5f);
		Assert.Equal("Scene_Gallery", Engine.loadedScene);
		Play.NoErrors();
	}

	[Fact]
	public void LockedStagesRefuseTapsAndAnOpenOneStarts()
	{
		Play.Boot();
		GC.C_GameDataManager._SAVEGameDate("StageData", 1);
		GC.C_GameDataManager._SAVEGameDate("StageData", 2);
		Load("Scene_StageSleect");
		// Player.Tap returns false rather than failing, so a refused tap can be asserted. Play.Tap
		// instead asserts that the tap succeeded.
		Assert.False(Player.Tap("Stage04"));
		Play.Tap("Stage03");
		Play.Wait(1.5f);
		Assert.Equal("Scene_Stage", Engine.loadedScene);
		Assert.Equal(3, GC.C_GameDataManager._IntReturnNowStageNo);
	}

	[Fact]
	public void ClearScreenGoesToTheNextStage()
	{
		Play.Boot();
		GC.C_GameDataManager._IntReturnNowStageNo = 4;
		Load("Scene_StageClear");
		Assert.True(Play.Heard("clear"));
		Play.Tap("Button_Next");
		Play.Wait(1.5f);
		Assert.Equal("Scene_Stage", Engine.loadedScene);
		Assert.Equal(5, GC.C_GameDataManager._IntReturnNowStageNo);
	}

	[Fact]
	public void GalleryEntryZoomsAndCloses()
	{
		Play.Boot();
		GC.C_GameDataManager._SAVEGameDate("Gallery", 2);
		Load("Scene_Gallery");
		Assert.False(Player.Tap("Gallery01"));
		Play.Tap("Gallery03");
		Play.Wait(0.5f);
		Play.Tap("ZoomGallery3");
		Play.Wait(0.5f);
		Assert.DoesNotContain("ZoomGallery3", Player.Show());
		Play.Tap("Button_Back");
		Play.Wait(1.5f);
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		Play.NoErrors();
	}

	[Fact]
	public void NormalEndingFirstClearUnlocksTheGalleryOnTheTitle()
	{
		Play.Boot();
		GC.C_GameDataManager.stEndType = "Normal";
		Load("Scene_Ending");
		// If Bg2 cannot be tapped after this wait, Play.Tap fails the test and gives the last five
		// engine events as its message.
		Play.Wait(18.5f);
		Play.Tap("Bg2");
		Play.Wait(2.5f);
		Assert.True(Play.Heard("tuika"));
		Play.Tap("Bg2");
		Play.Wait(0.2f);
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		// The saved value is compared as a character, not a number.
		Assert.Equal('1', GC.C_GameDataManager._ReturnGameOnlyData("StageData", 0));
		Assert.Contains("Button_Gallery", Player.Show());
		Play.NoErrors();
	}

	[Fact]
	public void TrueEndingReachesTheTitle()
	{
		Play.Boot();
		GC.C_GameDataManager.stEndType = "True";
		Load("Scene_Ending");
		Assert.True(Play.Heard("trueend"));
		// Before the long wait, Button_Fin is either inactive or has no enabled collider, so the
		// tap is refused.
		Assert.False(Player.Tap("Button_Fin"));
		Play.Wait(25.5f);
		Play.Tap("Button_Fin");
		Play.Wait(0.2f);
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		Play.NoErrors();
	}
}
