/*
 * Holds shared stage state as a MonoBehaviour. It keeps public progress flags for several stages,
 * mostly hidden from the Inspector, plus a four-slot valve array and an event counter. The
 * floor-move and basement flags are auto-properties, and a protected holder keeps instantiated
 * view objects. Stage scripts such as Stage1 set these members, for example the floor-move flags
 * in AwakeStage and mintEventCount in its view handlers.
 */
using UnityEngine;

public class BassStageVariable : MonoBehaviour 
{
	//エフェクト,電源OFFゆらゆら
	[HideInInspector]
	public bool	bl_bg5_BreakerPower = true;
	
	//ステージ3,ヒューズボックス設置済
	[HideInInspector]
	public bool bl_st3_FuseSet = false;
	
	//ステージ8,地下室・アイテム
	[HideInInspector]
	public bool bl_bg10_DaktFutaOpen = false;							//ダクトの蓋
	[HideInInspector]
	public bool bl_bg10_Hikidasi_1_Open = false;						//引き出し1
	[HideInInspector]
	public bool bl_bg10_Hikidasi_2_Open = false;						//引き出し2
	[HideInInspector]
	public bool bl_bg10_Hikidasi_3_Open = false;						//引き出し3
	[HideInInspector]
	public bool bl_st8_DoreBuruBuruFlg = false;							//ドレインノブ	
	
	/// <summary>
	/// The five key-block flags are independent and all start false; nothing here ties one to the
	/// next.
	/// </summary>
	[HideInInspector]
	public bool bl_st9_KeyblockGet_1 = false;							//キーブロック取得1F
	[HideInInspector]
	public bool bl_st9_KeyblockGet_2 = false;							//キーブロック取得2F
	[HideInInspector]
	public bool bl_st9_KeyblockGet_3 = false;							//キーブロック取得3F
	[HideInInspector]
	public bool bl_st9_KeyblockGet_4 = false;							//キーブロック取得4F
	[HideInInspector]
	public bool bl_st9_KeyblockGet_5 = false;							//キーブロック取得5F
	[HideInInspector]
	public bool bl_st9_BinFutaOpen = false;								//ゴミ箱の蓋
	
	//ステージ10,シレイン噴射状態
	[HideInInspector]
	public bool bk_st10_RezorBreakFlg = false;							//故障しているかどうか
	
	//演出用
	public bool	blSmokeViewFlg;
	
	//テスト状態
	public int mintEventCount;


	//--------------------
	//ステージ11
	[HideInInspector]
		public bool bg1_Concent_ViewFlg = true;
	/// <summary>
	/// These view flags start true, unlike most progress flags above, which start false.
	/// </summary>
	[HideInInspector]
		public bool bg1_Curtain_ViewFlg = true;
	[HideInInspector]
		public bool bg1_Sheet_ViewFlg = true;
	//--------------------
	//ステージ6
	[HideInInspector]
		public bool bl_st6_KinkoLock = true;

	//--------------------
	//ステージ7
	[HideInInspector]
		public int[] st7_valvePosA = new int[4];
	
	//--------------------
	//リソース管理用
	protected class ClassInstantiateObject_View
	{
		public UISprite			uisSpot {get; set;}
		public GameObject		goBgObj {get; set;}
		public GameObject		goSmoke {get; set;}
	};
	
	/// <summary>
	/// Created together with the component, so the holder itself is never null, but its three
	/// properties stay null until a subclass assigns them.
	/// </summary>
	protected ClassInstantiateObject_View	C_InstObj_View = new ClassInstantiateObject_View();
	
	
	//--------------------
	//操作禁止フラグ
	public bool	blFloor2Move {get; set;}
	public bool	blFloor1Move {get; set;}
	public bool	blFloor0Move {get; set;}
	//--------------------
	//地下室ロッカーチェック
	public bool blFloor0OpenBoiler {get; set;}
	//--------------------
	public bool blFloor0SwitchFlg {get; set;}

}
