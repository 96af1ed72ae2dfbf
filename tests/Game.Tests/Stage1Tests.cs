/*
 * Plays Stage1 from the title to the clear screen, checks that its diary appears only after a
 * first clear and fills gallery slot 0, and checks the hint button's cycle once the help has been
 * reached. ToTheHelp is shared by two tests and expects the logo to have passed already.
 */
using UnityEngine;
using Xunit;

public class Stage1Tests
{
	/// <summary>From the first talk to the discovery in floor 3 view 2 and the help.</summary>
	private static void ToTheHelp()
	{
		Play.Tap("TapButton");
		Play.Wait(4.5f);
		Play.Taps("Button_Right", "TapButton");
		Play.Wait(4.5f);
		Play.Taps("TapButton", "TapButton", "Help");
	}

	[Fact]
	public void PlaysFromTheStageSelectToTheClearScreen()
	{
		Play.Boot();
		// Skips the opening, goes from the title to the stage select, and waits 1.6 s for the
		// stage scene to load.
		Play.Tap("Button_Skip");
		Play.Wait(1.5f);
		Play.Taps("Button_Title", "Button_StageSelect");
		Play.Wait(1f);
		Play.Tap("Stage01");
		Play.Wait(1.6f);
		Assert.Equal("Scene_Stage", Engine.loadedScene);
		Assert.IsType<Stage1>(GC.C_BassStage);
		Play.Wait(2.5f);
		ToTheHelp();
		Play.Taps("Button_Left", "BoogieS", "TapButton");
		Play.Wait(2.5f);
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Clearing stage 1 sets StageData slot 1 only.
		Assert.Equal("0100000000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void TheDiaryShowsAfterAFirstClearAndSavesItsGallerySlot()
	{
		// Without the second argument no first clear is recorded, so no diary is placed.
		Play.StartStage(1);
		Assert.Null(GameObject.Find("st1_Diary(Clone)"));

		Play.StartStage(1, true);
		Play.Wait(3.9f);
		Play.Tap("TapButton");
		Play.Wait(4.5f);
		Play.Taps("st1_Diary", "ItemZoom_st00_Diary");
		// Stage1's diary fills gallery slot 0.
		Assert.Equal("1000000000", PlayerPrefs.GetString("Gallery"));
		Assert.NotNull(GameObject.Find("DiaryGet_Message(Clone)"));
		Assert.Null(GameObject.Find("st1_Diary(Clone)"));
		Play.NoErrors();
	}

	[Fact]
	public void AfterTheHelpTheHintButtonGivesHintTwoThenThreeAndWrapsToOne()
	{
		Play.StartStage(1);
		Play.Wait(4f);
		ToTheHelp();
		// After the help the hints start at 2 and wrap from 3 back to 1; each TapButton closes the
		// window before the next request.
		Play.Taps("Button_Hint");
		Assert.Equal("Hint_2", Text());
		Play.Taps("TapButton", "Button_Hint");
		Assert.Equal("Hint_3", Text());
		Play.Taps("TapButton", "Button_Hint");
		Assert.Equal("Hint_1", Text());
	}

	/// <summary>
	/// Reads the label of the open message window; with no window open, Find returns null and the
	/// call throws.
	/// </summary>
	private static string Text()
	{
		return GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text;
	}
}
