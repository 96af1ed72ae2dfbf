/*
 * Character controller for stage 5. Awake flags the character visible, Start plays the standing
 * clip, and Nigeru switches to the flee clip. AnimeEnd stops playback before forwarding the event
 * name to the stage object.
 */
using UnityEngine;
using MyLibrary;


//
// Boogie
//

// 2015/02/03

public class bg5_Boogie : MonoBehaviour {

	public Animation Am;

	void Awake(){
		GC.C_BassGameManager.BoogieViswFlg = true;
	}

	void Start(){
		Debug.Log("Start");
		this.gameObject.SetActive(true);
		Am.Play("bg5_boogie@Stand");
	}

	void OnDestroy(){
		if( Am.isPlaying ){
			Am.Stop();
		}
	}

	public void Nigeru(){
		Am.Play("bg5_boogie@Nigeru");
	}

	//============================================
	//アニメ終了イベント
	//============================================
	public void AnimeEnd( string EndEvent ){
		Am.Stop();
		GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
	}

}
