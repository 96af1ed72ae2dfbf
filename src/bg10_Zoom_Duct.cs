/*
 * Sets up the vent under the processing-room table by stage number. From stage 8 on, it shows the
 * character object and unblocks buttons; on stage 7, it only starts the position and scale tweens.
 */
using UnityEngine;
using MyLibrary;

//
// bg10_Zoom_Duct
//
// 加工室テーブル下換気口アニメ
//
// 2015/09/023

public class bg10_Zoom_Duct : MonoBehaviour {

	[SerializeField]
	private GameObject Boogie;

	[SerializeField]
	private TweenPosition Twp;

	[SerializeField]
	private TweenScale Tws;

	void Start(){
			
		//ラスト戦
		if ( 8 <= GC.C_BassGameManager.IntNowStageNo ) {

			Boogie.SetActive(true);
			BtnActController.MsButtonFlg = true;

		} else if ( GC.C_BassGameManager.IntNowStageNo == 7 ) {

			Twp.enabled = true;
			Tws.enabled = true;
		}
	}
}
