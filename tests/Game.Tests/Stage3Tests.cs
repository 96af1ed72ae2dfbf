/*
 * Plays Stage3 with its diary to the clear screen, through the fuse, the nurse's three lines and
 * the breaker lever, and checks how the lever and the nurse behave without the fuse. ToTheBreaker
 * leads to the breaker with its lid open, and Text reads the open message window.
 */
using UnityEngine;
using Xunit;

public class Stage3Tests
{
	/// <summary>After a first clear (so the diary shows in floor 2 view 1), or without one.</summary>
	private static void Start(bool diary)
	{
		Play.StartStage(3, diary);
		Play.Wait(2.9f);
	}

	/// <summary>Floor 2 view 0 (the way down is shut), then the breaker in view 3 with its lid open.</summary>
	private static void ToTheBreaker()
	{
		Play.Taps("Button_Left");
		Play.Wait(2.5f);
		Play.Taps("TapButton", "Button_Left", "Button_Left", "Breaker", "Futa");
	}

	private static string Text()
	{
		return GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text;
	}

	[Fact]
	public void PlaysToTheClearWithItsDiary()
	{
		Start(true);
		Play.Taps("st3_Diary", "ItemZoom_st00_Diary");
		Play.Wait(2.5f);
		Assert.Equal("0010000000", PlayerPrefs.GetString("Gallery"));
		ToTheBreaker();
		// ヒューズが無いと分かってから、ナースが現れる
		Play.Taps("Hughes", "TapButton", "Button_Center", "Button_Right");
		// Each tap on the nurse gives the next of her three lines, and after the third she is
		// gone.
		foreach (string line in new[] { "st3_04", "st3_05", "st3_06" })
		{
			Play.Taps("st3_bg7_Nurse");
			Assert.Equal(line, Text());
			Play.Taps("TapButton");
		}
		Assert.Null(GameObject.Find("st3_bg7_Nurse(Clone)"));
		Play.Taps("ItemZoom_st03_Hughes", "Button_Left", "Breaker", "IconItem_st03_Hughes", "Hughes", "Liver");
		// With the fuse in, pulling the lever sets blFloor2Move.
		Assert.True(GC.C_BassStage.blFloor2Move);
		Play.Taps("Button_Center", "Button_Right", "Button_Right", "TapButton");
		Play.Wait(2.5f);
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Slot 3 marks stage 3 cleared, next to the first-clear slot 0.
		Assert.Equal("1001000000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void WithoutTheFuseTheLeverSpringsBackAndTheNurseWaitsUntilItIsMissed()
	{
		Start(false);
		ToTheBreaker();
		Play.Tap("Liver");
		UISprite liver = GameObject.Find("Zoom_Bg5_Breaker(Clone)/Liver").GetComponent<UISprite>();
		// Without the fuse the lever shows its pulled sprite and 2 s later springs back to liver1,
		// leaving blFloor2Move false.
		Assert.Equal("stg00_bg05_zoom_liver2", liver.spriteName);
		Play.Wait(2f);
		Assert.Equal("stg00_bg05_zoom_liver1", liver.spriteName);
		Assert.False(GC.C_BassStage.blFloor2Move);
		Play.Taps("Button_Center", "Button_Right");
		// The nurse does not appear until the missing fuse has been noticed at the breaker with
		// line st3_03.
		Assert.Null(GameObject.Find("st3_bg7_Nurse(Clone)"));
		Play.Taps("Button_Left", "Breaker", "Hughes");
		Assert.Equal("st3_03", Text());
		Play.Taps("TapButton", "Button_Center", "Button_Right");
		Assert.NotNull(GameObject.Find("st3_bg7_Nurse(Clone)"));
		Play.NoErrors();
	}
}
