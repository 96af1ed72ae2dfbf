/*
 * Plays the stage-4 character's standing clip and marks the character visible in the shared game
 * manager during Awake. When an animation event calls AnimeEnd, playback stops and the event name
 * is forwarded to the stage object.
 */
using UnityEngine;
using MyLibrary;


//
// Boogie
//

// 2015/03/28

public class bg4_Boogie : MonoBehaviour {

	public Animation Am;

	void Awake(){
		GC.C_BassGameManager.BoogieViswFlg = true;
	}

	void Start(){
		this.gameObject.SetActive(true);
		Am.Play("bg4_boogie@Stand");
	}

	void OnDestroy(){
		if( Am.isPlaying ){
			Am.Stop();
		}
	}

	//============================================
	//アニメ終了イベント
	//============================================
	public void AnimeEnd( string EndEvent ){
		Am.Stop();
		GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
	}

}
