/*
 * Plays Stage5 to the clear screen: the battery from the clock, the light and the gum from the
 * desk, the gummed battery loaded into the light to cross the dark basement, then the key and the
 * door's lock. The second test checks that the light refuses the plain battery, so the basement
 * stays dark with its right arrow hidden. TakeTheBatteryTheLightAndTheGum is the shared route, and
 * Dark tells whether the darkness overlay is present.
 */
using UnityEngine;
using Xunit;

public class Stage5Tests
{
	/// <summary>The clock in floor 1 view 3 and its battery, then the light and the gum in the desk of floor 2 view 3.</summary>
	private static void TakeTheBatteryTheLightAndTheGum()
	{
		Play.Steps("Button_Right", "st5_bg9_Clock", "ItemZoom_st05_ClockS", "IconItem_st05_Clock", "IconItem_st05_Clock",
			"Clock_1", "Clock_3", "Clock_4", "ItemZoom_st05_BatteryS", "Button_Right", "Stairs_Up", 0.5f,
			"Button_Left", "Button_Left", "Desk", "st5_bg5_Zoom_light", "ItemZoom_st05_LightS",
			"Hikidashi", "st5_bg5_Zoom_gum", "ItemZoom_st05_Gum", "Button_Center");
		Assert.Null(GameObject.Find("IconItem_st05_Clock(Clone)"));
	}

	private static bool Dark()
	{
		// GameObject.Find returns only active objects, so an inactive overlay counts as light.
		return null != GameObject.Find("Chika_Dakunesu(Clone)/Dakunesu");
	}

	[Fact]
	public void PlaysFromTheStageSelectToTheClearScreen()
	{
		Play.FromStageSelect(5);
		Assert.IsType<Stage5>(GC.C_BassStage);
		TakeTheBatteryTheLightAndTheGum();
		Play.Steps("Breaker", "st5_Diary", "ItemZoom_st00_Diary", 1.5f, "Button_Center");
		Assert.Equal("0000100000", PlayerPrefs.GetString("Gallery"));

		// The gum on battery 1 makes battery 2, which is then loaded into light 1; each zoom is
		// closed with Button_Center.
		Play.Steps("IconItem_st05_Battery1", "IconItem_st05_Battery1", "IconItem_st05_Gum", "ItemZoom_st05_BatteryS", "Button_Center",
			"IconItem_st05_Light1", "IconItem_st05_Light1", "IconItem_st05_Battery2", "ItemZoom_st05_LightS", "Button_Center",
			"Button_Right", "Button_Right", "Stairs_Down2", 0.5f, "Stairs_Down", 0.5f);
		// The basement is dark on arrival even with the loaded light, until light 2 is used.
		Assert.True(Dark());
		Play.Steps("IconItem_st05_Light2", "Button_Right", "Switch", "TapButton", "Button_Left",
			"st5_bg10_net", "st5_bg10_key", "ItemZoom_st00_Key", "Stairs_Up", 0.5f, "Button_Right", "Button_Right");
		// 鍵のロックは開けた分だけ出る
		Assert.Null(GameObject.Find("Door/Lock1"));
		Play.Steps("IconItem_st00_Key", "Door", 0.5f);
		// One use of the key reveals Lock1 only; the final TapButton with the unlock2 sound
		// finishes the door.
		Assert.NotNull(GameObject.Find("Door/Lock1"));
		Assert.Null(GameObject.Find("Door/Lock2"));
		Play.Steps("TapButton", 2.5f);
		Assert.True(Play.Heard("switch") && Play.Heard("unlock2"));
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		Assert.Equal("1111110000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void TheLightTakesOnlyTheGummedBatteryAndTheBasementStaysDarkWithoutIt()
	{
		Play.StartStage(5);
		Play.Wait(4f);
		TakeTheBatteryTheLightAndTheGum();
		// Light 1 with the ungummed battery 1 gets line st5_06, and the light stays unloaded.
		Play.Steps("IconItem_st05_Light1", "IconItem_st05_Light1", "IconItem_st05_Battery1", "ItemZoom_st05_LightS");
		Assert.Equal("st5_06", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Assert.NotNull(GameObject.Find("IconItem_st05_Light1(Clone)"));

		Play.Steps("Button_Center", "Button_Right", "Button_Right", "Stairs_Down2", 0.5f, "Stairs_Down", 0.5f, "IconItem_st05_Light1");
		Assert.True(Dark());
		// In the dark the right arrow is inactive and a tap on Button_Right fails.
		Assert.False(GC.C_BaseViewManager.C_InstObj.goArrowRight.activeSelf);
		Assert.False(Player.Tap("Button_Right"));
		Play.NoErrors();
	}
}
