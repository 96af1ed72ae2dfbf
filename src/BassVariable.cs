/*
 * Holds the fields every stage shares: the UI panel transforms set in the inspector and the
 * current floor, view, stage and hint numbers. BassGameManager inherits them, and the other
 * managers read them through GC.
 */
using UnityEngine;

/// <summary>
/// Bass variable.
/// 
/// 全ステージ共通部分を増やされた場合、ここに組み込んで頂けると、  ?  ? (ಠ益ಠ)(ಠ益ಠ)  
/// 
/// 全ステージ共通なのに、個別の記述を必要とされるのは大変  ?  ? (ಠДಠ)(ಠДಠ)
/// 
/// あと、BassGameMangerクラスと名前が似通っているはやめて下さい。
/// 混乱・難易度を大幅に上昇  ?  ? (ಥДಥ)(ಥДಥ)
/// </summary>
public class BassVariable : MonoBehaviour {

	/// <summary>
	/// TfBasePanel1は始まりの「ゲームのViewをモロモロ収納しているPanelのトランスフォーム」から
	/// </summary>
	public Transform TfBasePanel1_Vies;

	public Transform TfBasePanel2_EffcPar;

	public Transform TfBasePanel3_Zm;
	
	public Transform TfBasePanel4_Talk;

	public Transform TfBasePanel5_HintHelp;
	
	public Transform TfBasePanel6_HedFoot;

	public Transform TfBasePanel7_EffcAll;
	
	/// <summary>
	/// FooterButtonClick and setFloorViewNo write these two numbers, and the floor number indexes
	/// BaseViewManager's view limits.
	/// </summary>
	public int intFloorNo{ set; get; }				// 現在のフロアー番号
	
	public int intViewNo{ set; get; }				// 現在のView番号	
	
	public int IntNowStageNo{ set; get; }				// 現在いるStage番号
	
	/// <summary>
	/// Hidden from the inspector; BassGameManager sets these in code at runtime.
	/// </summary>
	[HideInInspector]
	public int IntHintNo;
	
	[HideInInspector]
	public int IntHintMAX;
	
	[HideInInspector]
	public bool After_this_fight_was_over_I_marry;
	
	[HideInInspector]
	public bool bl_Diary_ViewFlg;
}
