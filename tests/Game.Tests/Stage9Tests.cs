/*
 * Plays Stage9 with its diary to the clear screen, building the key from five blocks and the bond,
 * and checks that the key needs all five blocks and the bond and that the outlet needs the driver.
 * Floor1 and Blocks are reused as space-separated step scripts; Blocks starts with a space so it
 * can follow Floor1 directly.
 */
using UnityEngine;
using Xunit;

public class Stage9Tests
{
	/// <summary>Floor 1: the driver, then the bin of the drain and its block 3; up to floor 2, in the room.</summary>
	private const string Floor1 = "4 Button_Right st9_bg9_Driver ItemZoom_st09_Driver Button_Left Button_Left Haisuikou Futa st9_bg6_Zoom_Bin"
		+ " ItemZoom_st09_BinS Button_Center IconItem_st09_Bin1 IconItem_st09_Bin1 st09_BinS st09_BinS ItemZoom_st09_KeyBlockS"
		+ " Button_Left Stairs_Up 1 Button_Right";

	/// <summary>Floor 2: block 5 behind the outlet, block 4, the bond in the desk, block 1; floor 0: block 2 and the diary in the duct.</summary>
	private const string Blocks = " IconItem_st09_Driver Concent st9_bg1_KeyBlock_05 ItemZoom_st09_KeyBlockS Button_Right st9_bg1_KeyBlock_04"
		+ " ItemZoom_st09_KeyBlockS Button_Right Desk Hikidashi st9_bg5_Zoom_Bond ItemZoom_st09_Bond Button_Center Button_Right"
		+ " st9_bg1_KeyBlock_01 ItemZoom_st09_KeyBlockS Button_Right Stairs_Down2 1 Stairs_Down 1 Hikidashi_1 Hikidashi_2 Hikidashi_3"
		+ " st9_bg1_KeyBlock_02 ItemZoom_st09_KeyBlockS";

	[Fact]
	public void PlaysToTheClearWithTheKeyMadeOfFiveBlocksAndTheBond()
	{
		Play.StartStage(9, true);
		// The diary lies behind the duct cover on floor 0, where Blocks ends.
		Play.Steps(Floor1 + Blocks + " DaktFuta 1 st9_Diary ItemZoom_st00_Diary Button_Center");
		// Using the bond on the zoomed blocks joins them; the bond is no longer selected and the
		// block icon is gone.
		Play.Steps("IconItem_st09_Keyblock IconItem_st09_Keyblock IconItem_st09_Bond st09_KeyBlockS");
		Assert.True(Play.Heard("bond"));
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st09_Bond"));
		Assert.Null(GameObject.Find("IconItem_st09_Keyblock(Clone)"));
		Play.Steps("Button_Center Stairs_Up 1 Button_Right Button_Right IconItem_st00_Key Door 1 TapButton 3");
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Slot 9 marks stage 9 cleared, and its diary fills gallery slot 8.
		Assert.Equal("1000000001", PlayerPrefs.GetString("StageData"));
		Assert.Equal("0000000010", PlayerPrefs.GetString("Gallery"));
		Play.NoErrors();
	}

	[Fact]
	public void TheKeyNeedsAllFiveBlocksAndTheBondAndTheOutletNeedsTheDriver()
	{
		Play.StartStage(9);
		// Without the driver the outlet keeps block 5 hidden.
		Play.Steps(Floor1 + " Concent");
		Assert.Null(GameObject.Find("st9_bg1_KeyBlock_05(Clone)"));
		Play.Steps("TapButton Button_Right Button_Right Desk Hikidashi st9_bg5_Zoom_Bond ItemZoom_st09_Bond Button_Center");
		Play.Steps("IconItem_st09_Keyblock IconItem_st09_Keyblock IconItem_st09_Bond st09_KeyBlockS");
		// With too few blocks the bond only gives line st9_08 and no key.
		Assert.Equal("st9_08", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Assert.False(GC.C_ItemManager._ItemGetFlgReturn("st00_Key"));
		// Replays Blocks without the desk visit, whose bond is already held, and with every
		// Button_Center removed.
		Play.Steps("Button_Center Button_Left Button_Left" + Blocks.Replace("Button_Center", "").Replace("Desk Hikidashi st9_bg5_Zoom_Bond ItemZoom_st09_Bond", ""));
		Play.Steps("IconItem_st09_Keyblock IconItem_st09_Keyblock st09_KeyBlockS");
		// All five blocks without the bond give no key; the bond then completes it.
		Assert.False(GC.C_ItemManager._ItemGetFlgReturn("st00_Key"));
		Play.Steps("IconItem_st09_Bond st09_KeyBlockS");
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st00_Key"));
		Play.NoErrors();
	}
}
