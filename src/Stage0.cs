/*
 * Sets up stage number 1. AwakeStage records the number and creates an alpha-tweened effect keyed
 * "StartEfectEnd", the case GameAnimationEnd answers by instantiating that stage's logo prefab.
 * StartStage registers two item slots, clears the footer and sets the floor view, and
 * Awake_LogoAnimeEnd switches the footer to "ViewMove". Picking up the rope retargets the
 * "TestItem" button to the curtain, and picking up the curtain destroys that button. The event and
 * floor-view overrides do nothing.
 */
using UnityEngine;
using MyLibrary;

public class Stage0 : BassStage 
{
	private	TweenAlpha	EfTwAa;
	
	//------------------------------
	//ゲーム開始と同時に行う処理
	//------------------------------
	protected override void AwakeStage ()
	{
		// Must be set before the logo path is built from it; with 1 the prefab path becomes
		// "GameMain/TitleLogo/Logo_St1".
		GC.C_BassGameManager.IntNowStageNo = 1;

		//アイテムアニメーション
		GameObject goEf1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Effects/Efect_B",GC.C_BassGameManager.TfBasePanel7_EffcAll);
		MyLibrary.MyMethod._setTweenAlpha(ref goEf1,"StartEfectEnd",4,1,0);
		EfTwAa = goEf1.GetComponent<TweenAlpha>();
		EfTwAa.enabled = false;
		// Clearing the local drops only this reference; the effect object stays under the effects
		// panel and EfTwAa still points at its tween.
		goEf1 = null;
	}

	protected override void StartStage()
	{
		Item_StartSetClass();
		
		//フッター設定
		GC.C_BaseViewManager._Footer_Change(string.Empty,string.Empty,string.Empty);
		
		//フロア番号、セット
		GC.C_BaseViewManager.setFloorViewNo(3,1);
	}

	protected override void GameAnimationEnd(string AnimeType)
	{
		switch(AnimeType)
		{
			case "StartEfectEnd":
				
				//ロゴ表示
				MyLibrary.MyMethod._ObjectInstanceStart("GameMain/TitleLogo/Logo_St"+GC.C_BassGameManager.IntNowStageNo.ToString(), GC.C_BassGameManager.TfBasePanel7_EffcAll);
				break;
		}
	}
	
	protected override void Awake_LogoAnimeEnd()
	{
		GC.C_BaseViewManager._Footer_Change("ViewMove",string.Empty,string.Empty);
	}
	
	//======================================
	//　アイテムの設定 ※このステージで使用するアイテムを登録すること
	//======================================
	private void Item_StartSetClass()
	{
		//アイテムの数　※このステージで使用するアイテムの数をセットすること
		GC.C_ItemManager.ITEM_COUNT_MAX = 2;
		// The array length comes from ITEM_COUNT_MAX, so the count has to be assigned first; with
		// 2 the array holds slots 0 and 1.
		ClassItemSetting[] C_itemSetting = new ClassItemSetting[GC.C_ItemManager.ITEM_COUNT_MAX];
		// Each slot gets a default ClassItemSetting so no null element reaches SetItemClass.
		for(int i = 0; i < GC.C_ItemManager.ITEM_COUNT_MAX; i++)
		{
			C_itemSetting[i] = new ClassItemSetting();
		}

		int count = 0;
		
		//======================================
		//　アイテム個別登録（ゲーム内アバウト記載の呼び方でに変更すること）
		//　CSV参照 → 0.st_Bass/Public/AssetBundle/GenerationItemManager
		//======================================
		GC.C_ItemManager.SetItemClass(C_itemSetting);
		C_itemSetting = null;
	}

	protected override void Item_GetItemZoomStart(string ItemName)
	{
		// Names other than the two below match no case and open no zoom window.
		switch(ItemName)
		{
			case "st02_Nawa":
				// The rope zooms at the stage depth and the curtain at the item depth; on pickup each
				// callback goes to Item_ItemGet.
				GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st02_Nawa",MyDataType.STAGE_OBJ_ZOOM_DEPTH,"Item_ItemGet",ItemName);
				break;
			case "st02_Curtain":
				GC.C_ItemManager.BaseZoomStart("GameMain/ItemZoom/ItemZoom_st02_Curtain",MyDataType.ITEM_ICON_ZOOM_DEPTH,"Item_ItemGet",ItemName);
				break;
		}
	}

	protected override void Item_ItemGet(string ItemName)
	{
		//アイテム注視時の取るが押された処理
		bool flg = GC.C_ItemManager.BaseItemGet(ItemName,false);
		
		Debug.Log("GetFlg=" + flg);
		
		// When BaseItemGet reports false, the method returns before the zoom window is closed or
		// any scene object is changed.
		if(!flg)
		{
			return;
		}

		//アイテム拡大ウィンドウを閉じる処理
		GC.C_ItemManager.BaseZoomEnd("Solo");
		Debug.Log("ItemName" + ItemName);

		switch(ItemName)
		{
			// After the rope, the same TestItem button carries "st02_Curtain" as its argument
			// instead; FindChild returns null when no child of that name exists, so this line
			// throws once the button is gone.
			case "st02_Nawa":
			
				//文字配信更新
				GC.C_BassGameManager.TfBasePanel1_Vies.FindChild("TestItem").GetComponent<GameButtonManager>().strArgument = "st02_Curtain";
				
				break;
			// The curtain pickup destroys the TestItem button itself; Destroy takes effect at the
			// end of the current frame.
			case "st02_Curtain":
				
				//綺麗なカーテン取得消去
				Object.Destroy (GC.C_BassGameManager.TfBasePanel1_Vies.FindChild("TestItem").gameObject);
				
				break;
		}
	}
	//======================================
	//　イベント起動
	//======================================
	protected override void TakingEventStart(string EventType)
	{
		switch(EventType)		
		{
			//シーン①
			case "Ev_01":
				break;
				
			case "Ev_02":
				break;
				
			case "Ev_03":
				break;
				
			case "Ev_04":
				break;
			case "Ev_05":
				break;
			case "Ev_06":
				break;
			case "Ev_07":
				break;
			case "Ev_08":
				break;		
			case "Ev_09":
				break;
			case "Ev_10":
				break;
		}
	}
	
	//======================================
	//　指定フロアタッチ時の処理（ビューphpで設置したボタン）
	//　クリックイベント名をＣｓ上で記載しＣｓに処理を記載すること
	//　例）その１
	//		phpファイル「button_circle,posX,posY,スクリプト名,1(スプライト番号),1(フロア番号),1（ビュー番号）」
	//		cs.ファイル「void bg5_Breaker(){行いたい処理}」
	//　	実例は0.st_Bass/Assets/Scripts/Stage1参照
	//======================================
	protected override void Floor3_View0()
	{
		//３Ｆのビュー０の処理
	}
	
	protected override void Floor3_View1()
	{
		//３Ｆのビュー１の処理
	}
	
	protected override void Floor3_View2()
	{
		//３Ｆのビュー２の処理
	}
	
	protected override void Floor2_View0()
	{
		//２Ｆのビュー０の処理
	}
	
	protected override void Floor2_View1()
	{
		//２Ｆのビュー１の処理
	}
	
	protected override void Floor2_View2()
	{
		//２Ｆのビュー２の処理
	}
	
	protected override void Floor2_View3()
	{
		//２Ｆのビュー３の処理
	}
	
	protected override void Floor2_View4()
	{
		//２Ｆのビュー４の処理
	}

	protected override void Floor1_View0()
	{
		//１Ｆのビュー０の処理
	}
	
	protected override void Floor1_View1()
	{
		//１Ｆのビュー１の処理
	}
	
	protected override void Floor1_View2()
	{
		//１Ｆのビュー２の処理
	}
	
	protected override void Floor1_View3()
	{
		//１Ｆのビュー３の処理
	}
	
	protected override void Floor0_View0()
	{
		//０Ｆのビュー０の処理
	}
	
	protected override void Floor0_View1()
	{
		//０Ｆのビュー１の処理
	}
	
	protected override void Floor0_View2()
	{
		//０Ｆのビュー２の処理
	}
	
}
