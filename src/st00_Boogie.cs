/*
 * Picks the character's entrance clip from the stage number, event count and the
 * After_this_fight_was_over_I_marry flag, then reacts to animation events passed in by name.
 * AnimeEnd may loop a clip by flipping its speed, forward the event to the stage object, or on End
 * remove the Animation component and report GameOver or the event. AnimeCheng switches to the
 * final-battle ending clip. voice1 is registered in Awake because Start may play it at once.
 */
using UnityEngine;
using MyLibrary;


//
// Boogie
//

// 2014/xx/xx

public class st00_Boogie : MonoBehaviour {

	public Animation Am;


	void Awake(){
		GC.C_BassGameManager.BoogieViswFlg = true;

		GC.C_AudioManager._SE_SetData( "voice1" ,false ,1f );
	}

	void Start(){
		this.gameObject.SetActive(true);

		
		//ラスト戦「やられた」
		if( GC.C_BassGameManager.IntNowStageNo == 10 ){
			// On stage 10, event count 20 is the only case that removes the two extra children and
			// plays the last-battle start clip.
			if( GC.C_BassStage.mintEventCount != 20 ){
				Am.Play("st00_boogie@st10_Osoikakaru");
			} else {
				Destroy( transform.FindChild("Boogie2").gameObject );
				Destroy( transform.FindChild("Boogie3").gameObject );
				Am.Play("st00_boogie@st10_RastBoogie_St");
			}
			
		//ボディガード
		} else if( GC.C_BassGameManager.IntNowStageNo == 8 ){
			Am.Play("st00_boogie@st8_Solo");

		//Boogie登場
		} else if ( GC.C_BassGameManager.IntNowStageNo == 2 && GC.C_BassGameManager.After_this_fight_was_over_I_marry ){
			// This branch runs only on stage 2 with the flag set. Stage 2 without it falls through
			// to the normal approach below.
			GC.C_AudioManager._SE_Play("voice1");
			Am.Play("st00_boogie@st2_GameOver");

		//通常登場	
		} else {
			GC.C_AudioManager._SE_Play("voice1");
			Am.Play("st00_boogie@Semaru");
		}
	}

	void OnDestroy(){
		// Am may already be null here, because the End case destroys the component and clears the
		// field.
		if( null != Am && Am.isPlaying ){
			Am.Stop();
		}
	}

	//============================================
	//Am切り替え
	//============================================
	public void AnimeCheng( string EndEvent ){
		switch (EndEvent) {
		//ラスト戦やられた
		case "Yarareta":
			Am.Stop();
			Am.Play("st00_boogie@st10_RastBoogie_End");
			break;
		}
	}

	//============================================
	//アニメ終了イベント
	//============================================
	public void AnimeEnd( string EndEvent ){

		switch( EndEvent ){
		case "End":

			//アニメ 終了イベント
			if( GC.C_BassGameManager.IntNowStageNo == 2 && ! GC.C_BassGameManager.After_this_fight_was_over_I_marry ){
				// On stage 2 without the flag, End only logs, and the Animation component stays in
				// place.
				Debug.Log("St2_Rouka");
			
			} else {

				Am.Stop();
				// After this, Am is null, so any later use of it must check it first, as OnDestroy
				// does.
				Destroy( Am );
				Am = null;

				//ゲームオーバー
				if(GC.C_BassGameManager.After_this_fight_was_over_I_marry){
					GC.C_BassStage.Bass_GameAnimationEnd( "GameOver" );

				} else {
					//基本Touchイベントへ
					GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
				}
			}
			break;
		case "EXIT_BoogieView":
			GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
			break;
		case "RastBattalEnd":
			Am.Stop();
			GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
			break;
		case "Loop_St":
			Debug.Log("Loop_St");
			// Speed 1 runs the Semaru clip forward and Loop_End sets -1 to run it backward, so
			// alternating these events moves the clip back and forth.
			Am["st00_boogie@Semaru"].speed = 1;
			Am.Play();
			break;
		case "Loop_End":
			Debug.Log("Loop_End");
			Am["st00_boogie@Semaru"].speed = -1;
			Am.Play();
			break;
			
			//ラスト戦専用
		case "Loop10_St":
			// Same forward and backward pairing as Loop_St and Loop_End, for the last-battle start
			// clip.
			Am["st00_boogie@st10_RastBoogie_St"].speed = 1;
			Am.Play();
			break;
		case "Loop10_End":
			Am["st00_boogie@st10_RastBoogie_St"].speed = -1;
			Am.Play();
			break;

		}
	}
}
