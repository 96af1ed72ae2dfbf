/*
 * Keeps a dark overlay over the processing room and storeroom, rechecking every frame, until
 * _ItemSelectFlgReturn is true for st05_Light2. Once the floor-0 switch flag is set, the whole
 * object destroys itself. While dark, it clears the footer and blocks view movement. While lit, it
 * restores the ViewMove footer unless a talk is running.
 */
using UnityEngine;
using MyLibrary;

// bg10_11Chika_Dakunesu
//
// 加工室、倉庫：電池を入れると明るくなる
// 
// 2015/02/12

public class bg10_11Chika_Dakunesu : MonoBehaviour {

	[SerializeField]
	private GameObject goDakunesu;

	[SerializeField]
	private GameObject goLoght;


	/// <summary>
	/// Set while the overlay is shown, so the darkening branch runs once per change rather than
	/// every frame.
	/// </summary>
	bool boDakunesuFlg = false;

	void Start(){
		//通電済み
		if( ! GC.C_BassStage.blFloor0SwitchFlg ){
			ChengLight();

		//消す
		} else {
			Destroy( this.gameObject );
		}
	}

	void Update(){
		//通電済み
		if( ! GC.C_BassStage.blFloor0SwitchFlg ){
			ChengLight();
		} else {
			Destroy( this.gameObject );
		}

	}

	void ChengLight(){
		if( ! boDakunesuFlg && ! GC.C_ItemManager._ItemSelectFlgReturn("st05_Light2") ){
			boDakunesuFlg = true;
			goDakunesu.SetActive(true);
			goLoght.SetActive(false);
			GC.C_BaseViewManager._Footer_Change( string.Empty, string.Empty, string.Empty );
			GC.C_BaseViewManager._stNawFooterType = string.Empty;
			GC.C_BaseViewManager._blViewMoveFlg = false;
			
		//明るい	
		} else if( GC.C_ItemManager._ItemSelectFlgReturn("st05_Light2")) {
			// This branch runs on every frame while the light check passes. The footer is
			// therefore reapplied repeatedly, skipped only while boTalkFlg is set and applied
			// again on the first frame after.
			boDakunesuFlg = false;
			goDakunesu.SetActive( false );
			goLoght.SetActive(true);		//通電型ライト設置済み

			//テキスト送り中ではない
			if( ! GC.C_BassGameManager.boTalkFlg ){
				GC.C_BaseViewManager._blViewMoveFlg = true;
				GC.C_BaseViewManager._Footer_Change( "ViewMove", string.Empty, string.Empty );
				GC.C_BaseViewManager._stNawFooterType = "ViewMove";
			}
		}
	}

	//============================================
	//発電倉庫の粘着トリガー発動タイミング
	//============================================
	void ObjectEvent( string EventName ){
		// Only Brak is handled, starting the st0_19 dialogue; other names are ignored.
		switch( EventName ){
			//粘着
		case "Brak":
			GC.C_TalkingManager.TalkingStart("st0_19", false);
			break;
		}
	}
}
