/*
 * Plays Stage2 with its diary to the clear screen, through the hand-tapping mini game and the
 * curtain-and-sheet rope, and checks that a hand leaves on its fifth tap while untouched hands end
 * the game. Start and FromTheBoogieToTheMiniGame share the opening and the route into the mini
 * game, and Hand looks a hand up under the mini game's door by number.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage2Tests
{
	/// <summary>After a first clear (so the diary shows in floor 3 view 2), or without one.</summary>
	private static void Start(bool diary)
	{
		Play.StartStage(2, diary);
		Play.Wait(2.9f);
	}

	/// <summary>From the boogie's line in floor 3 view 2: the ward, the door and the mini game's how-to-play.</summary>
	private static void FromTheBoogieToTheMiniGame()
	{
		Play.Taps("TapButton");
		Play.Wait(2.5f);
		Play.Taps("TapButton");
		Play.Wait(1f);
		Play.Taps("TapButton", "st2_bg2_HowToPlay");
	}

	private static GameObject Hand(int no)
	{
		// Goes through transform.Find so inactive hands are found as well, which GameObject.Find
		// would miss.
		return GameObject.Find("st2_MiniGameDoor(Clone)").transform.Find("Hand" + no).gameObject;
	}

	[Fact]
	public void PlaysToTheClearWithItsDiary()
	{
		Start(true);
		Play.Taps("Button_Right", "st2_Diary", "ItemZoom_st00_Diary");
		Play.Wait(2.5f);
		// Stage2's diary fills gallery slot 1.
		Assert.Equal("0100000000", PlayerPrefs.GetString("Gallery"));
		Play.Taps("Button_Right");
		Play.Wait(2.5f);
		Play.Taps("TapButton", "Button_Left");
		FromTheBoogieToTheMiniGame();
		// 三本の手を五回ずつ叩いて追い返す
		foreach (int no in new[] { 1, 2, 3 })
		{
			for (int i = 0; i < 5; i++)
			{
				Play.Tap("Hand" + no);
			}
		}
		Play.Wait(2.5f);
		// The curtain is tapped four times before the window; neither the curtain zoom nor the
		// rope has appeared yet.
		Play.Taps("TapButton", "Curtain", "Curtain", "Curtain", "Curtain", "Mado");
		Assert.Null(GameObject.Find("ItemZoom_st02_Curtain(Clone)"));
		Assert.Null(GameObject.Find("st2_bg1_nawa(Clone)"));
		Play.Taps("Curtain", "ItemZoom_st02_Curtain", "Sheet", "ItemZoom_st02_Sheet");
		// カーテンを拡大したままシーツを選んで、拡大したカーテンに触れるとロープになる
		Play.Taps("IconItem_st02_Curtain", "IconItem_st02_Curtain", "IconItem_st02_Sheet", "ItemZoom_st02_Curtain");
		// The rope is now owned and the sheet icon is gone, used up by the combination.
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st02_Nawa"));
		Assert.Null(GameObject.Find("IconItem_st02_Sheet(Clone)"));
		Play.Taps("Button_Center", "IconItem_st02_Nawa", "Mado", "TapButton");
		Play.Wait(2.5f);
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		// Slot 2 marks stage 2 cleared; slot 0 is the first clear that Start(true) asks for.
		Assert.Equal("1010000000", PlayerPrefs.GetString("StageData"));
		Play.NoErrors();
	}

	[Fact]
	public void AHandGoesAtItsFifthTapAndHandsLeftAloneEndTheGame()
	{
		Start(false);
		Play.Taps("Button_Left");
		Play.Wait(2.5f);
		Play.Taps("TapButton", "Button_Right", "Button_Right");
		FromTheBoogieToTheMiniGame();
		// Only the first three of the five hands are active when the mini game opens.
		Assert.Equal(new[] { true, true, true, false, false }, Enumerable.Range(1, 5).Select(n => Hand(n).activeSelf));
		for (int i = 0; i < 4; i++)
		{
			Play.Tap("Hand1");
		}
		// Four taps leave hand 1 in place; the fifth removes it.
		Assert.True(Hand(1).activeSelf);
		Play.Tap("Hand1");
		Assert.False(Hand(1).activeSelf);
		// With hands 2 and 3 left alone for 26 s the game ends, while the loaded scene stays the
		// stage.
		Play.Wait(26f);
		Assert.True(Play.Heard("gameover"));
		Assert.NotNull(GameObject.Find("GameOverBg(Clone)"));
		Assert.Equal("Scene_Stage", Engine.loadedScene);
		Play.NoErrors();
	}
}
