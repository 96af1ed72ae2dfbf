/*
 * On Start, switches the zoom sprite to the second light image when _ItemSelectFlgReturn is true
 * for st05_Light2; otherwise the sprite keeps its scene setting.
 */
using UnityEngine;
using MyLibrary;

// 
// st5_Zoom_Light
// 
// 2014/03/26

public class st5_Zoom_Light : MonoBehaviour {

	[SerializeField]
	private UISprite uis;

	//==============================================
	// Start
	//==============================================
	void Start(){

		if( GC.C_ItemManager._ItemSelectFlgReturn("st05_Light2") ){
			uis.spriteName = "stg05_item_light2";
		} 
	}
}
