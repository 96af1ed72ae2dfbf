/*
 * Chinka changes the spark's animation by turning off its scale tween and turning on its height
 * tween.
 */
using UnityEngine;
using MyLibrary;

// bg8_Fire
// 
// 延長コードの火花
//
// 2015/06/21

public class st10_bg8_Fire : MonoBehaviour {

	[SerializeField]
	private TweenScale Tws;

	[SerializeField]
	private TweenHeight Twh;


	public void Chinka(){
		Tws.enabled = false;

		Twh.enabled = true;
	}
}
