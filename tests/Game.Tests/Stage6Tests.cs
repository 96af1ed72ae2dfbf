/*
 * Plays Stage6 with its diary through the coin for the boogie, the three-dial safe, the key and
 * the door, and checks the safe's code and what follows when the boogie comes back.
 * StartAndGiveTheCoin is shared and leaves the player in floor 2 view 3 with the boogie gone.
 */
using UnityEngine;
using Xunit;

public class Stage6Tests
{
	/// <summary>Stage6 after a first clear (so its diary shows), from its logo to floor 2 view 3 with the coin given to the boogie.</summary>
	private static void StartAndGiveTheCoin()
	{
		Play.StartStage(6, true);
		Play.Wait(4.4f);
		Play.Taps("Button_Left", "Button_Left", "Stairs_Up");
		Play.Wait(0.5f);
		Play.Taps("Button_Right", "st6_bg01_coin", "ItemZoom_st06_Coin");
		Play.Taps("Button_Right", "Button_Right", "TapButton", "IconItem_st06_Coin", "BoogieS");
		Play.Wait(2f);
		Play.Taps("TapButton");
	}

	[Fact]
	public void PlaysFromTheCoinAndTheSafeToTheClearScreenWithItsDiary()
	{
		StartAndGiveTheCoin();
		// Handing over the coin deselects it and sends the boogie away.
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st06_Coin"));
		Assert.Null(GameObject.Find("st00_bg5_BoogieS(Clone)"));
		Play.Taps("Desk", "Hikidashi", "st6_Diary", "ItemZoom_st00_Diary", "Kinko", "Button_1_UP", "Button_2_UP", "Button_3_DOWN");
		Assert.Equal("0000010000", PlayerPrefs.GetString("Gallery"));
		// These three presses set the code and unlock the safe.
		Assert.False(GC.C_BassStage.bl_st6_KinkoLock);
		Play.Taps("st6_bg5_Zoom_Key", "ItemZoom_st00_Key", "Button_Center", "Button_Left");
		// Three events have been counted by this point.
		Assert.Equal(3, GC.C_BassStage.mintEventCount);
		Play.Steps("Button_Left Button_Left Stairs_Down2 0.5 Button_Right Button_Right IconItem_st00_Key Door 1 TapButton 2.5");
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Slot 6 marks stage 6 cleared, next to the first-clear slot 0.
		Assert.Equal("1000001000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void TheLockOpensOnlyOnOneOneNineAndTwentySecondsLaterTheBoogieEndsTheGameWhoseScreenGoesToTheTitle()
	{
		StartAndGiveTheCoin();
		Play.Taps("Desk", "Kinko", "Button_1_UP", "Button_2_DOWN", "Button_3_DOWN");
		Assert.True(GC.C_BassStage.bl_st6_KinkoLock);
		// Dial 2 wraps downward to 9, and two presses up bring it past 0 to the same digit the
		// clearing route reached with one press.
		Assert.Equal("number9", GameObject.Find("st6_bg5_Zoom_NumberLock(Clone)/Number_2").GetComponent<UISprite>().spriteName);
		Play.Taps("Button_2_UP", "Button_2_UP");
		Assert.False(GC.C_BassStage.bl_st6_KinkoLock);

		// 17 s later the boogie returns with line st6_06; blood shows 2 s after that and gives way
		// to the game-over screen 3 s later.
		Play.Wait(17f);
		Assert.Equal("st6_06", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Play.Taps("TapButton");
		Play.Wait(2f);
		Assert.NotNull(GameObject.Find("Bloods(Clone)"));
		Play.Wait(3f);
		Assert.True(Play.Heard("gameover"));
		Assert.Null(GameObject.Find("Bloods(Clone)"));
		Assert.NotNull(GameObject.Find("GameOverBg(Clone)"));
		// The title button on the game-over screen returns to the opening scene.
		Play.Tap("Button_Title");
		Play.Wait(2f);
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		Play.NoErrors();
	}
}
