/*
 * Sets up the clock so only its first view shows, and disables the boxC sprite component once
 * st05_Clock has been obtained. ObjEvent advances the views by name: Clock_1 replaces view 1 with
 * views 2 and 3, and Clock_3 replaces view 3 with view 4 and plays a click. Clock_4 does nothing.
 */
using UnityEngine;
using MyLibrary;

// Stag:事務所
// 置物時計
// 2014/04/06

public class st5_Clock : MonoBehaviour {

	[SerializeField]
	private GameObject goClock_1;

	[SerializeField]
	private GameObject goClock_2;

	[SerializeField]
	private GameObject goClock_3;

	[SerializeField]
	private GameObject goClock_4;

	[SerializeField]
	private UISprite boxC;

	void Awake(){
		//背面取得済みなら
		if( GC.C_ItemManager._ItemGetFlgReturn("st05_Clock") ){
			this.boxC.enabled = false;
		}

		//背面未調査
		goClock_1.SetActive( true );
		goClock_2.SetActive( false );
		goClock_3.SetActive( false );
		goClock_4.SetActive( false );
	}
	void ObjEvent( string EvType ){
		switch( EvType ){
		case "Clock_1":
			goClock_1.SetActive( false );
			goClock_2.SetActive( true );
			goClock_3.SetActive( true );
			break;
		case "Clock_3":
			goClock_3.SetActive( false );
			goClock_4.SetActive( true );
			//かちっ
			GC.C_AudioManager._SE_Play( "kati1" );
			break;

		case "Clock_4":
			break;

		}
	}

}
