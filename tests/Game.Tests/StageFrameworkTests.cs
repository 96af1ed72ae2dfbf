using UnityEngine;
using Xunit;

public class StageFrameworkTests
{
	/// <summary>The sample stage keeps its start fade off, so its test opens input itself.</summary>
	private static void StartSample()
	{
		Play.StartStage(0);
		Assert.IsType<Stage0>(GC.C_BassStage);
		BtnActController.MsButtonFlg = true;
	}

	private static string ViewName()
	{
		Transform views = GC.C_BassGameManager.TfBasePanel1_Vies;
		return views.GetChild(views.childCount - 1).name;
	}

	[Fact]
	public void SampleStageItemsArePickedUpSelectedZoomedAndClosed()
	{
		StartSample();
		Play.Taps("TestItem", "ItemZoom_st02_Nawa", "TestItem", "ItemZoom_st02_Curtain");
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st02_Nawa"));
		Assert.True(GC.C_ItemManager._ItemGetFlgReturn("st02_Curtain"));
		Assert.Null(GameObject.Find("TestItem"));

		Play.Taps("IconItem_st02_Nawa");
		Assert.True(GC.C_ItemManager._ItemSelectFlgReturn("st02_Nawa"));
		Play.Taps("IconItem_st02_Curtain");
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st02_Nawa"));
		Play.Taps("IconItem_st02_Curtain");
		Assert.True(GC.C_ItemManager.blPlayZoomFlg);
		Assert.NotNull(GameObject.Find("ItemZoom_st02_Curtain(Clone)"));
		Play.Taps("Button_Center");
		Assert.False(GC.C_ItemManager.blPlayZoomFlg);
		Assert.False(GC.C_ItemManager._ItemSelectFlgReturn("st02_Curtain"));
		Assert.False(GC.C_ItemManager.BaseItemGet("nothing"));
		Play.NoErrors();
	}

	[Fact]
	public void ViewsWrapWithinAFloorAndFloorsClampWithAFade()
	{
		StartSample();
		BaseViewManager bvm = GC.C_BaseViewManager;
		bvm.FooterButtonClick("Right");
		bvm.FooterButtonClick("Right");
		Assert.Equal(0, GC.C_BassGameManager.intViewNo);
		bvm.FooterButtonClick("Left");
		Assert.Equal(2, GC.C_BassGameManager.intViewNo);
		Play.Wait(0.1f);
		Assert.Equal("Bg3(Clone)", ViewName());

		bvm.FooterButtonClick("Up");
		Assert.Equal(3, GC.C_BassGameManager.intFloorNo);
		Assert.Equal(0, GC.C_BassGameManager.intViewNo);
		for (int i = 0; i < 4; i++)
		{
			bvm.FooterButtonClick("Down");
			Play.Wait(0.8f);
		}
		Assert.Equal(0, GC.C_BassGameManager.intFloorNo);
		Assert.Equal("Bg10(Clone)", ViewName());
		Assert.True(BtnActController.MsButtonFlg);
		Play.NoErrors();
	}

	[Fact]
	public void GameOverShowsBloodThenItsScreenWhoseButtonGoesToTheTitle()
	{
		StartSample();
		GC.C_BassStage.Bass_GameAnimationEnd("GameOver");
		Assert.NotNull(GameObject.Find("Bloods(Clone)"));
		Play.Wait(3f);
		Assert.True(Play.Heard("gameover"));
		Assert.Null(GameObject.Find("Bloods(Clone)"));
		Play.Tap("Button_Title");
		Play.Wait(2f);
		Assert.Equal("Scene_Opening", Engine.loadedScene);
		Play.NoErrors();
	}
}
