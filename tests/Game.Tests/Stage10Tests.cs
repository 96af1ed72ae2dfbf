/*
 * Drives Stage10 end to end with scripted tap-and-wait sequences and checks the event counter
 * after each phase. StartStage10 writes the two save strings slot by slot, reboots from the saved
 * prefs file and enters the stage from the stage select, so the saves decide whether the diary
 * branch is open. The theory plays the same route with and without the diary, which decides the
 * ending, its sound and whether the gallery fills up. The second test checks item prerequisites
 * and that a boogie left waiting ends the game.
 */
using UnityEngine;
using Xunit;

public class Stage10Tests
{
	// 名前はタップ(その後0.5秒待つ)、数字はさらに待つ秒数
	private const string Items = "Button_Left Button_Left Stairs_Up 0.5 Button_Left st10_bg7_mesu ItemZoom_st10_Mesu"
		+ " Button_Right Stairs_Down2 0.5 Button_Left IconItem_st10_Mesu Rezor1 st10_bg9_lighter ItemZoom_st10_Lighter"
		+ " Button_Right Stairs_Down 0.5 Button_Right";
	/// <summary>
	/// Talks to the nurse twice and takes the oil; it is appended directly after Items, so it
	/// starts with a space.
	/// </summary>
	private const string Nurse = " st10_bg12_nurse TapButton st10_bg12_nurse TapButton ItemZoom_st10_Oil";
	/// <summary>
	/// Mirror, Key, Fire, Battle and Door are played as separate phases, and the event counter is
	/// checked between them: 10 after Items and Nurse, then 12, 15, 20 and 30.
	/// </summary>
	private const string Mirror = "Button_Left Stairs_Up 0.5 Button_Right Bg6(Clone)/Mirror 0.5 TapButton Narse"
		+ " TapButton TapButton 0.5 TapButton 2.5 TapButton 1.5";
	private const string Key = "Bg6(Clone)/Mirror 0.5 Zoom_View_Bg6_Mirror(Clone)/Mirror"
		+ " st10_bg6_Zoom_mirror_Key(Clone)/Key ItemZoom_st00_Key 2 TapButton";
	private const string Fire = "Button_Right IconItem_st10_Oil BoogieS IconItem_st10_Lighter BoogieS 4.5 TapButton";
	private const string Battle = "IconItem_st00_Key Bg8(Clone)/Door 0.5 TapButton 2.5 TapButton 0.5 TapButton 5.5 TapButton TapButton";
	private const string Door = "TapButton 2.5 TapButton TapButton TapButton 2.5 st10_Bg8(Clone)/Door";

	/// <summary>ステージセレクトからStage10を始めて、ロゴが終わるまで</summary>
	private static void StartStage10(string stageData, string gallery)
	{
		Play.Boot();
		for (int i = 0; i < 10; i++)
		{
			// Each character is written to its own slot, so both strings need at least ten
			// characters.
			GC.C_GameDataManager._SAVEGameDate("StageData", i, stageData[i]);
			GC.C_GameDataManager._SAVEGameDate("Gallery", i, gallery[i]);
		}
		// Rebooting from the saved prefs file makes the game read back the slots just written.
		Play.Boot(Play.PrefsFile);
		Application.LoadLevel("Scene_StageSleect");
		Play.Wait(0.1f);
		// Taps the Stage10 button, then waits out the scene load and the logo before the route
		// starts.
		Play.Steps("Stage10 1 5");
		Assert.Equal("Scene_Stage", Engine.loadedScene);
	}

	/// <summary>
	/// Shortcut to the stage's event counter, which the theory checks after each phase.
	/// </summary>
	private static int Count { get { return GC.C_BassStage.mintEventCount; } }

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PlaysToTheEndingTheDiaryDecides(bool diary)
	{
		// On the diary run slot 0 is set, the first-clear mark, so the diary shows; the gallery
		// already holds nine diaries, and picking up the tenth makes it "1111111111" at the end,
		// while the other run leaves it all zeros.
		StartStage10(diary ? "1111111111" : "0111111111", diary ? "1111111110" : "0000000000");
		Play.Steps(Items + (diary ? " st10_Diary ItemZoom_st00_Diary 2" : "") + Nurse);
		Assert.Equal(10, Count);
		Play.Steps(Mirror);
		Assert.Equal(12, Count);
		Play.Steps(Key);
		Assert.Equal(15, Count);
		Play.Steps(Fire);
		Assert.Equal(20, Count);
		// The last diary in view 8 shows only on the diary run, and the next steps pick it up
		// before the battle.
		Assert.Equal(diary, Player.Show().Contains("st10_bg8_lastDiary"));
		Play.Steps((diary ? "st10_bg8_lastDiary ItemZoom_st10_Diary " : "") + Battle);
		Assert.Equal(30, Count);
		// Face ends the same on both runs; only BackFace differs, face1 with the diary and face3
		// without it.
		Assert.Equal("child_bg8_taore_face2", GameObject.Find("Child_bg8_Taore(Clone)/Face").GetComponent<UISprite>().spriteName);
		Assert.Equal(diary ? "child_bg8_taore_face1" : "child_bg8_taore_face3", GameObject.Find("Child_bg8_Taore(Clone)/BackFace").GetComponent<UISprite>().spriteName);
		// The diary run needs one extra TapButton before the door, then 6 s for the scene change.
		Play.Steps(Door + (diary ? " TapButton" : "") + " 6");

		Assert.Equal("Scene_Ending", Engine.loadedScene);
		Assert.Equal(diary ? "True" : "Normal", GC.C_GameDataManager.stEndType);
		Assert.True(Play.Heard(diary ? "trueend" : "normalend"));
		Assert.Equal(diary ? "1111111111" : "0000000000", PlayerPrefs.GetString("Gallery"));
		Assert.Equal("1111111111", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void RazorNeedsTheScalpelFireNeedsOilFirstAndTheBoogieCatchesALaggard()
	{
		StartStage10("0111111111", "0000000000");
		// Tapping the razor before holding the scalpel must not reveal the lighter.
		Play.Steps("Button_Right Rezor1");
		Assert.DoesNotContain("st10_bg9_lighter", Player.Show());
		// Button_Left undoes the earlier Button_Right, so Items starts from the same view as in
		// the theory.
		Play.Steps("Button_Left " + Items + Nurse + " " + Mirror + " " + Key);

		// Using the lighter on the boogie before the oil shows line st10_11 and plays no fire2
		// sound.
		Play.Steps("Button_Right IconItem_st10_Lighter BoogieS 0.5");
		Assert.Contains("st10_11", Player.Show());
		Assert.False(Play.Heard("fire2"));
		// Dismissing the line and walking away lets the boogie appear, and 8 s later it catches
		// the player.
		Play.Steps("TapButton Button_Left 2.5");
		Assert.Contains("st00_BoogieS", Player.Show());
		Play.Wait(8);
		Assert.Contains("GameOverBg", Player.Show());
		Assert.True(Play.Heard("gameover"));
	}
}
