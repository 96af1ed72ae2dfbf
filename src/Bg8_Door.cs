/*
 * Shows the door's six lock bars, one per key used so far, and animates the next bar into place
 * when a key is spent. Awake places the used bars from the saved key count and hides the rest.
 * DoorUnLock consumes the key and starts DoorUnLockAnime with Start, which tweens the next bar.
 * The tween's completion calls End, IE_wait pauses 0.2 s, and End_2 then advances the count.
 * Buttons are blocked from Start until End_2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyLibrary;

//
// 扉のオブジェクト
//

// 2014/12/14

public class Bg8_Door : MonoBehaviour {

	/// <summary>
	/// Number of bars already out. It indexes both goLockeBer and LockeBerSetPos, so both need at
	/// least six entries.
	/// </summary>
	private int mKeyNum;

	[SerializeField]
	private GameObject[] goLockeBer;

	/// <summary>
	/// Final local positions of the six bars, in lock order.
	/// </summary>
	Vector3[] LockeBerSetPos = {
		//First Lock
		new Vector3( 111f ,176f,0f),
		//2 Lock
		new Vector3( 160f ,46,0f),
		//3 Lock
		new Vector3( 100f ,-74f,0f),
		//4 Lock
		new Vector3( -119f ,-73f,0f),
		//5 Lock
		new Vector3( -171f ,46f,0f),
		//6 Lock
		new Vector3( -122f ,171f,0f)
	};

	//==============================================
	// Awake
	//==============================================
	void Awake(){
		mKeyNum = MyDataType._intDoorKeyNum ;

		// The loop runs to six regardless of array length. With mKeyNum 2, bars 0 and 1 are placed
		// and bars 2 to 5 are hidden.
		for( int i=0 ;6 > i ; i++){
			//ロック１つ以上でてる
			if( i < mKeyNum ){
				goLockeBer[ i ].transform.localPosition = LockeBerSetPos[ i ] ;
			//ロック出てない
			} else {
				// Locks not yet unlocked stay hidden; DoorUnLockAnime shows each one as it slides out.
				goLockeBer[ i ].SetActive(false);
			}
		}
	}

	//==============================================
	// 鍵を持っている場合ロックを一つ解除鍵をStringClearする
	//==============================================
	public void DoorUnLock(){

		//所持アイテムに鍵がもっているか
		if( GC.C_ItemManager._ItemSelectFlgReturn("st00_Key")	 ){
			//鍵を消費
			GC.C_ItemManager._ItemDellete("st00_Key");

			GC.C_AudioManager._SE_Play("unlock1");

			DoorUnLockAnime("Start");

		//鍵持ってないセリフ
		} else {
			DoorTouch();
		}
	}


	//==============================================
	// 扉タッチ
	//==============================================
	public void DoorTouch(){

		GC.C_BassStage.Bass_bg8_Door( "Touch" );
	}
	

	
	public void DoorUnLockAnime( string Type ){
		Hashtable Ht = new Hashtable () ;

		switch (Type) {

			case "Start":

				//ロック全て解除済み
				if( mKeyNum >= goLockeBer.Length ){
					// With every bar out there is nothing to animate, and returning here leaves
					// buttons unblocked.
					return ;
				}

				GC.C_BaseViewManager._Footer_Change( string.Empty, string.Empty, string.Empty );
				GC.C_BassGameManager.boTalkFlg = true;
				BtnActController.MsButtonFlg = false;

				GC.C_AudioManager._SE_Play("unlock2");

				GameObject ClockObj = goLockeBer[ mKeyNum ];
				ClockObj.SetActive( true );
				
				Ht.Add("Time",  0.5f );
				
				// Only x and y are passed, so the tween leaves z unchanged.
				Ht.Add("x", LockeBerSetPos[ mKeyNum ].x );
				Ht.Add("y", LockeBerSetPos[ mKeyNum ].y );
				
				//コイツでないとLustSttイベントが飛んでこない
				Ht.Add("islocal",  true);
				Ht.Add("easetype", iTween.EaseType.linear );
				//完了時に呼ぶメソッド名(アルファベット順？文字列)
				Ht.Add("oncomplete","DoorUnLockAnime");
				Ht.Add("oncompleteparams","End");
				Ht.Add("oncompletetarget", this.gameObject );
				iTween.MoveTo( ClockObj, Ht );
				ClockObj = null;
				break;

			case "End":
				iTween.Stop( this.gameObject );

				StartCoroutine ("IE_wait");

				break;

			case "End_2":
			
			// The counter advances only after the animation ends, so the Start case always indexes
			// the bar being moved.
			iTween.Stop( this.gameObject );

				//アニメ用フラグ
				mKeyNum ++ ;

				// Both unlock sounds are released once they have played.
				GC.C_AudioManager._SE_Destroy( new string[]{
					"unlock1",
					"unlock2"
				});
				BtnActController.MsButtonFlg = true;
					
			GC.C_BassStage.Bass_bg8_Door("OpenRock");

			break;

		}
		Ht = null;
	}

	/// <summary>
	/// Short pause between the bar settling and the stage being told, via End_2.
	/// </summary>
	IEnumerator IE_wait(){
		yield return new WaitForSeconds( 0.2f );
		DoorUnLockAnime( "End_2" );
	}
}
