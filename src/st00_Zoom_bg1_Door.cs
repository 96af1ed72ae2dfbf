/*
 * In Start, enables the door's rattle position tween only when the stage's shake flag for this
 * door is set.
 */
using UnityEngine;
using MyLibrary;

// st00_Zoom_bg1_Door
//
// 裏口の扉がガタガタ
//
// 2015/05/27

public class st00_Zoom_bg1_Door : MonoBehaviour {

	[SerializeField]
	private TweenPosition twp;

	void Start(){
		if( GC.C_BassStage.bl_st8_DoreBuruBuruFlg ){
			twp.enabled = true;
		}
	}
}
