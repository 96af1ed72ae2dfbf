/*
 * Character controller for stage 8. Awake flags the character visible, Start plays the standing
 * clip, Nigeru stops the current clip before playing the flee clip, and AnimeEnd forwards the
 * event name to the stage object.
 */
using UnityEngine;
using MyLibrary;


//
// Boogie
//

// 2014/xx/xx

public class bg8_Boogie : MonoBehaviour {

	public Animation Am;

	void Awake(){
		GC.C_BassGameManager.BoogieViswFlg = true;
	}

	void Start(){
		this.gameObject.SetActive(true);
		Am.Play("bg8_boogie@Stand");
	}

	void OnDestroy(){
		if( Am.isPlaying ){
			Am.Stop();
		}
	}

	public void Nigeru(){
		Am.Stop();
		Am.Play("bg8_boogie@Nigeru");
	}

	//============================================
	//アニメ終了イベント
	//============================================
	public void AnimeEnd( string EndEvent ){
		Am.Stop();
		GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
	}

}
