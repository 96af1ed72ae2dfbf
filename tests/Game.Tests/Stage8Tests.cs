using UnityEngine;
using Xunit;

public class Stage8Tests
{
	/// <summary>After the logo, from the door of floor 1 to the room of floor 2 (view 1).</summary>
	private const string ToRoom = "4 Button_Left Button_Left Stairs_Up 1 Button_Right";

	/// <summary>The keyhole, the first call and the first hiding under the bed, back in the room.</summary>
	private const string FirstHiding = " Button_Right Button_Right st8_bg5_Key TapButton Button_Left Button_Left st8_bg1_Nursecall CallPush Button_Yes"
		+ " TapButton 2 TapButton Button_Center BedUnder TapButton 6 TapButton Button_Center TapButton";

	/// <summary>The boogies under the cardboard, then the second call.</summary>
	private const string SecondCall = " Button_Right Button_Right BoogieS TapButton Button_Left Button_Left st8_bg1_Nursecall CallPush Button_Yes";

	[Fact]
	public void PlaysToTheClearWithTheKeyAndTheDiaryOfTheDrawer()
	{
		Play.StartStage(8, true);
		Play.Steps(ToRoom + FirstHiding + SecondCall + " BedUnder 11 TapButton 1.5 TapButton ItemZoom_st00_Key TapButton");
		Assert.True(Play.Heard("zugon"));
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st00_Key"));
		Play.Steps("Button_Left Stairs_Down2 1 Stairs_Down 1 Hikidashi_2 st8_Diary ItemZoom_st00_Diary Stairs_Up 1 Button_Right Button_Right"
			+ " IconItem_st00_Key Door 1 TapButton 3");
		Assert.Equal("Scene_StageClear", Engine.loadedScene);
		Assert.Equal("1000000010", PlayerPrefs.GetString("StageData"));
		Assert.Equal("0000000100", PlayerPrefs.GetString("Gallery"));
		Play.NoErrors();
	}

	[Fact]
	public void TheNurseCallAnswersOnlyAtItsTwoStepsAndTheSecondLeavesFourSecondsToHide()
	{
		Play.StartStage(8);
		Play.Steps(ToRoom);
		Assert.Null(GameObject.Find("st8_bg1_Nursecall(Clone)"));
		Play.Steps(FirstHiding + " st8_bg1_Nursecall");
		Assert.Equal(4, GC.C_BassStage.mintEventCount);
		Assert.False(GC.C_ItemManager.blPlayZoomFlg);
		Play.Steps(SecondCall + " 3.4");
		Assert.Null(GameObject.Find("GameOverBg(Clone)"));
		Play.Wait(6f);
		Assert.True(Play.Heard("zan"));
		Assert.NotNull(GameObject.Find("GameOverBg(Clone)"));
	}
}
