/*
 * Plays Stage4 from the stage select to the clear screen, and checks that the match works on the
 * boogie only after the alcohol and that the door speaks only once the boogie has fled.
 * TakeTheMatchAndTheAlcohol is internal because StageFrameworkTests reuses it; it ends facing the
 * boogie.
 */
using UnityEngine;
using Xunit;

public class Stage4Tests
{
	/// <summary>The opening talk opens the stairs; the match on floor 2 view 1, the alcohol in view 4.</summary>
	internal static void TakeTheMatchAndTheAlcohol()
	{
		// This form of Steps takes strings as taps and floats as waits.
		Play.Steps("TapButton", "Stairs_Up", 0.5f, "Button_Right", "st4_bg1_Match", "ItemZoom_st04_Match",
			"Button_Left", "Button_Left", "st4_bg87_alcohol", "ItemZoom_st04_Alcohol",
			"Button_Right", "Stairs_Down2", 0.5f, "Button_Right", "Button_Right", "TapButton");
		Assert.NotNull(GameObject.Find("st00_bg8_BoogieS(Clone)"));
	}

	[Fact]
	public void PlaysFromTheStageSelectToTheClearScreen()
	{
		Play.FromStageSelect(4);
		Assert.IsType<Stage4>(GC.C_BassStage);
		TakeTheMatchAndTheAlcohol();
		Play.Steps("Button_Right", "st4_Diary", "ItemZoom_st00_Diary", 1.5f, "Button_Left");
		Assert.Equal("0001000000", PlayerPrefs.GetString("Gallery"));

		Play.Steps("IconItem_st04_Alcohol", "BoogieS", "IconItem_st04_Match", "BoogieS", 5f);
		// Alcohol, then match, then fire: all three sounds must have played.
		Assert.True(Play.Heard("alcohol") && Play.Heard("match") && Play.Heard("fire1"));
		Assert.Null(GameObject.Find("st00_bg8_BoogieS(Clone)"));
		Play.Steps("TapButton", "Door", "TapButton", 2.5f);
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Clearing stage 4 adds slot 4 to the slots already set.
		Assert.Equal("1111100000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void TheMatchNeedsTheAlcoholFirstAndTheDoorTalksOnlyOnceTheBoogieHasFled()
	{
		Play.StartStage(4);
		Play.Wait(4f);
		TakeTheMatchAndTheAlcohol();
		// The match alone is refused: no match sound, its icon stays, and the door opens no talk
		// window while the boogie is there.
		Play.Steps("IconItem_st04_Match", "BoogieS");
		Assert.False(Play.Heard("match"));
		Assert.NotNull(GameObject.Find("IconItem_st04_Match(Clone)"));
		Play.Steps("TapButton", "Door");
		Assert.Null(GameObject.Find("WindowFrame(Clone)"));

		Play.Steps("IconItem_st04_Alcohol", "BoogieS", "IconItem_st04_Match", "BoogieS", 5f, "TapButton", "Door");
		// After the fire the door speaks line st4_07.
		Assert.Equal("st4_07", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Play.NoErrors();
	}
}
