/*
 * Plays Stage7 with its memo and diary through the duct and the valve puzzle to the clear screen,
 * and checks that the duct needs all three drawers and the steam needs the valves at 2, 3, 1, 4.
 * ThroughTheDuct expects the drawers to be open already, and Valve taps one valve a number of
 * times, waiting 1.3 s after each turn.
 */
using UnityEngine;
using Xunit;

public class Stage7Tests
{
	/// <summary>Stage7 after a first clear (so its diary shows), from its logo to the memo in floor 1 view 3.</summary>
	private static void StartAndTakeTheMemo()
	{
		Play.StartStage(7, true);
		Play.Wait(4.4f);
		Play.Taps("Button_Right", "st7_bg9_memo", "ItemZoom_st07_Memo", "Button_Right");
	}

	/// <summary>With the three drawers of Bg10 open: the nurse, the duct cover, the way through the duct to Bg12 and its two talks.</summary>
	private static void ThroughTheDuct()
	{
		Play.Taps("DaktFuta", "TapButton");
		Play.Wait(2f);
		Play.Taps("TapButton");
		Play.Wait(1f);
		// Buttons are off during the nurse's scene, checked before the second tap on the duct
		// cover.
		Assert.False(BtnActController.MsButtonFlg);
		Play.Taps("DaktFuta");
		Play.Wait(4.5f);
		Play.Taps("TapButton");
		Play.Wait(1f);
		Play.Taps("TapButton");
		Assert.NotNull(GameObject.Find("Bg12(Clone)"));
	}

	private static void Valve(int no, int times)
	{
		for (int i = 0; i < times; i++)
		{
			Play.Tap("Valve_" + no);
			Play.Wait(1.3f);
		}
	}

	[Fact]
	public void PlaysFromTheDuctAndTheValvesToTheClearScreenWithItsMemoAndDiary()
	{
		StartAndTakeTheMemo();
		Play.Taps("Stairs_Up");
		Play.Wait(0.5f);
		Play.Taps("Button_Left", "st7_Diary", "ItemZoom_st00_Diary", "Button_Right", "Stairs_Down2");
		Assert.Equal("0000001000", PlayerPrefs.GetString("Gallery"));
		Play.Wait(0.5f);
		Play.Taps("Stairs_Down");
		Play.Wait(0.5f);
		Play.Taps("Hikidashi_1", "Hikidashi_2", "Hikidashi_3");
		ThroughTheDuct();
		Valve(1, 2);
		Valve(2, 3);
		Valve(3, 1);
		Valve(4, 4);
		// The leading 3 waits for the steam to clear before the key is taken.
		Play.Steps("3 st7_bg12_Key ItemZoom_st00_Key Button_Left Stairs_Up 0.5 Button_Right Button_Right IconItem_st00_Key Door 1 TapButton 2.5");
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		Assert.Equal("1000000100", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void TheDuctWaitsForAllThreeDrawersAndTheSteamForTheValvesAtTwoThreeOneFour()
	{
		StartAndTakeTheMemo();
		Play.Taps("Stairs_Down");
		Play.Wait(0.5f);
		Play.Taps("Hikidashi_1", "Hikidashi_2", "DaktFuta");
		// With only two drawers open, the duct cover answers with st0_16.
		Assert.Equal("st0_16", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Play.Taps("TapButton", "Hikidashi_3");
		ThroughTheDuct();

		Valve(1, 9);
		Valve(2, 3);
		Valve(3, 1);
		Valve(4, 3);
		// Nine turns of valve 1 read as 2, the same as two turns, so positions come round again.
		Assert.Equal(new[] { 2, 3, 1, 3 }, GC.C_BassStage.st7_valvePosA);
		Assert.Null(GameObject.Find("st7_bg12_Steam(Clone)"));
		// At 2, 3, 1, 3 there is no steam and the buttons stay on; one more turn of valve 4
		// releases the steam, which 3 s later has given way to the key.
		Assert.True(BtnActController.MsButtonFlg);
		Valve(4, 1);
		Assert.NotNull(GameObject.Find("st7_bg12_Steam(Clone)"));
		Play.Wait(3f);
		Assert.Null(GameObject.Find("st7_bg12_Steam(Clone)"));
		Assert.NotNull(GameObject.Find("st7_bg12_Key(Clone)"));
		Play.NoErrors();
	}
}
