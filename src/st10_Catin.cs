/*
 * Starts the position tween on Start. ChengTwp reports st10_Catin_End to the stage object on its
 * first call only, and every call reconfigures the tween into a fast shake.
 */
using UnityEngine;
using MyLibrary;

//
// St10_Catin
//
// Catinの動き
//
// 2015/02/02

public class st10_Catin : MonoBehaviour {

	[SerializeField]
	private TweenPosition Twp;

	[SerializeField]
	private BoxCollider BoxC;

	bool blAwake = false;

	void Start(){
		Twp.enabled = true;
	}

	public void ChengTwp(){
		if( ! blAwake ){
			blAwake = true;

			//1回目の叫んで透明になって終了
			GC.C_BassStage.Bass_GameAnimationEnd( "st10_Catin_End" );
		}
		
		Twp.enabled = false;

		// New settings swing the object 10 units vertically, from y 5 to y -5, with each leg
		// taking 0.2 s and repeating back and forth.
		Twp.from = new Vector3( 0, 5, 0 );
		Twp.to = new Vector3( 0, -5, 0 );
		Twp.style = UITweener.Style.PingPong;
		Twp.duration = 0.2f;
		
		Twp.enabled = true;
	}
}
