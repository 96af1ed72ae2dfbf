/*
 * Checks stage machinery shared by all stages: item pickup, single selection, zoom and removal; a
 * timed event scheduled from another's handler; CSV parsing of talk scripts with and without a
 * final newline; and view wrapping, floor changes behind a fade and the talk-only stairs on floor
 * 2. ViewName takes the last child of the view panel as the view on screen.
 */
using UnityEngine;
using Xunit;

public class StageFrameworkTests
{
	private static string ViewName()
	{
		Transform views = GC.C_BassGameManager.TfBasePanel1_Vies;
		return views.GetChild(views.childCount - 1).name;
	}

	[Fact]
	public void ItemsArePickedUpSelectedOneAtATimeZoomedAndClosed()
	{
		Play.StartStage(4);
		Play.Wait(4f);
		Stage4Tests.TakeTheMatchAndTheAlcohol();
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st04_Match"));
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st04_Alcohol"));

		Play.Taps("IconItem_st04_Match");
		Assert.True(GC.C_ItemManager._ItemSelectFlgReturn("st04_Match"));
		Play.Taps("IconItem_st04_Alcohol");
		// Selecting one item deselects the other, and tapping a selected icon again opens its
		// zoom.
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st04_Match"));
		Play.Taps("IconItem_st04_Alcohol");
		Assert.True(GC.C_ItemManager.blPlayZoomFlg);
		Assert.NotNull(GameObject.Find("ItemZoom_st04_Alcohol(Clone)"));
		Play.Taps("Button_Center");
		// Closing the zoom also drops the selection.
		Assert.False(GC.C_ItemManager.blPlayZoomFlg);
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st04_Alcohol"));
		// An unknown name is reported as not owned.
		Assert.False(GC.C_ItemManager.BaseItemGet("nothing"));

		// 使ったアイテムをもう一度消しても、持っていないアイテムや知らない名前を拡大しても何も起きない
		GC.C_ItemManager._ItemDellete("st04_Alcohol");
		GC.C_ItemManager._ItemDellete("st04_Alcohol");
		GC.C_ItemManager.BaseIconItemZoomSeting("st04_Alcohol");
		GC.C_ItemManager.BaseIconItemZoomSeting("nothing");
		// Neither zoom request opened a zoom, and the match is still in the item bar.
		Assert.False(GC.C_ItemManager.blPlayZoomFlg);
		Assert.NotNull(GameObject.Find("IconItem_st04_Match(Clone)"));
		Play.NoErrors();
	}

	[Fact]
	public void ATimedEventStartedByAnotherTimedEventsHandlerStillFires()
	{
		Play.StartStage(2);
		Play.Wait(2.9f);
		// MiniGameOver schedules a further timed event from its handler, so the game-over screen
		// shows within 3 s only if that nested event also fires.
		GC.C_BassStage.WaitTimeEvent("MiniGameOver", 0.1f);
		Play.Wait(3f);
		// 扉の音の後に追いかけてくるブギーに捕まる
		Assert.NotNull(GameObject.Find("GameOverBg(Clone)"));
	}

	[Fact]
	public void TalkScriptsReadWithLineFeedsAndWithoutAFinalNewline()
	{
		// Two lines with a final newline give a 2 by 2 grid indexed by row then column; without
		// any newline the single row still parses.
		string[,] grid = MyLibrary.MyCSVLoad.CSVLoad(new TextAsset("SEARCH,SERIF\nst1_01,st1_01\n"));
		Assert.Equal(new[] { 2, 2 }, new[] { grid.GetLength(0), grid.GetLength(1) });
		Assert.Equal("st1_01", grid[1, 1]);
		grid = MyLibrary.MyCSVLoad.CSVLoad(new TextAsset("SEARCH,SERIF"));
		Assert.Equal("SERIF", grid[0, 1]);
	}

	[Fact]
	public void ViewsWrapWithinAFloorFloorsChangeBehindAFadeAndFloorTwosUpStairsOnlySpeak()
	{
		Play.StartStage(6);
		Play.Wait(4.4f);
		Play.Taps("Button_Right", "Button_Right");
		// Two steps right end at view 0 and one step left from there reaches 3, so views wrap both
		// ways.
		Assert.Equal(0, GC.C_BassGameManager.intViewNo);
		Assert.Equal("Bg4(Clone)", ViewName());
		Play.Taps("Button_Left");
		Assert.Equal(3, GC.C_BassGameManager.intViewNo);
		Assert.Equal("Bg9(Clone)", ViewName());

		Play.Taps("Button_Right");
		Play.Tap("Stairs_Up");
		// Right after the tap the floor number is already 2 while buttons are off and the old view
		// still shows; after the 1 s fade the new view with Stairs_Down2 has replaced it.
		Assert.Equal(2, GC.C_BassGameManager.intFloorNo);
		Assert.False(BtnActController.MsButtonFlg);
		Assert.NotNull(GameObject.Find("Bg4(Clone)/Stairs_Up"));
		Play.Wait(1f);
		Assert.True(BtnActController.MsButtonFlg);
		Assert.Null(GameObject.Find("Bg4(Clone)/Stairs_Up"));
		Assert.NotNull(GameObject.Find("Bg4(Clone)/Stairs_Down2"));

		Play.Taps("Stairs_Up2");
		// Floor 2's up stairs only give line st0_21, leaving floor and view unchanged.
		Assert.Equal("st0_21", GameObject.Find("WindowFrame(Clone)/Text").GetComponent<UILabel>().text);
		Play.Taps("TapButton");
		Assert.Equal(2, GC.C_BassGameManager.intFloorNo);
		Assert.Equal(0, GC.C_BassGameManager.intViewNo);
		Play.Taps("Stairs_Down2");
		Play.Wait(1f);
		Assert.Equal(1, GC.C_BassGameManager.intFloorNo);
		Play.NoErrors();
	}
}
