/*
 * Groups Resources paths as string constants in three static classes: main-view backgrounds and UI
 * buttons, item icons, and item zoom views. Each value is a path relative to a Resources folder
 * with no file extension, the form Resources.Load expects, so a typo here shows up only at run
 * time as a null load.
 */
using UnityEngine;

/// <summary>
/// [Resources]フォルダ内のPrefabのファイルパスを格納する
/// </summary>
public static class PathGameMain
{
	/// <summary>
	/// The twelve background paths differ only in their trailing number, Bg1 to Bg12.
	/// </summary>
	public const string View_Bg1 = "GameMain/View/Bg1";
	public const string View_Bg2 = "GameMain/View/Bg2";
	public const string View_Bg3 = "GameMain/View/Bg3";
	public const string View_Bg4 = "GameMain/View/Bg4";
	public const string View_Bg5 = "GameMain/View/Bg5";
	public const string View_Bg6 = "GameMain/View/Bg6";
	public const string View_Bg7 = "GameMain/View/Bg7";
	public const string View_Bg8 = "GameMain/View/Bg8";
	public const string View_Bg9 = "GameMain/View/Bg9";
	public const string View_Bg10 = "GameMain/View/Bg10";
	public const string View_Bg11 = "GameMain/View/Bg11";
	public const string View_Bg12 = "GameMain/View/Bg12";

	/// <summary>
	/// The button prefabs share the GameMain/UI folder; only the icon select background has a Pf_
	/// prefix in its file name.
	/// </summary>
	public const string UI_IconSelectBg = "GameMain/UI/Pf_IconSelectBg";
	public const string UI_Button_Center = "GameMain/UI/Button_Center";
	public const string UI_Button_Left = "GameMain/UI/Button_Left";
	public const string UI_Button_Right = "GameMain/UI/Button_Right";
	public const string UI_Button_Tap = "GameMain/UI/Button_Tap";

	/// <summary>
	/// Holds the same string as Path_ItemZoom.Overlay, so either constant loads the same prefab.
	/// </summary>
	public const string ItemZoom_Overlay = "GameMain/ItemZoom/Overlay";
}


/// <summary>
/// [Resources]フォルダ内のPrefabのファイルパスを格納する
/// </summary>
public static class Path_ItemIcon
{
	/// <summary>
	/// Icon paths follow GameMain/ItemIcon/IconItem_stNN_Name, with NN a two-digit stage tag like
	/// the stNN prefixes in Load_AudioList; a stage can have several items, such as st05 with six.
	/// </summary>
	public const string IconItem_st00_Key = "GameMain/ItemIcon/IconItem_st00_Key";
	public const string IconItem_st02_Curtain = "GameMain/ItemIcon/IconItem_st02_Curtain";
	public const string IconItem_st02_Nawa = "GameMain/ItemIcon/IconItem_st02_Nawa";
	public const string IconItem_st02_Sheet = "GameMain/ItemIcon/IconItem_st02_Sheet";
	public const string IconItem_st03_Hughes = "GameMain/ItemIcon/IconItem_st03_Hughes";
	public const string IconItem_st04_Alcohol = "GameMain/ItemIcon/IconItem_st04_Alcohol";
	public const string IconItem_st04_Match = "GameMain/ItemIcon/IconItem_st04_Match";
	public const string IconItem_st05_Battery1 = "GameMain/ItemIcon/IconItem_st05_Battery1";
	public const string IconItem_st05_Battery2 = "GameMain/ItemIcon/IconItem_st05_Battery2";
	public const string IconItem_st05_Clock = "GameMain/ItemIcon/IconItem_st05_Clock";
	public const string IconItem_st05_Gum = "GameMain/ItemIcon/IconItem_st05_Gum";
	public const string IconItem_st05_Light1 = "GameMain/ItemIcon/IconItem_st05_Light1";
	public const string IconItem_st05_Light2 = "GameMain/ItemIcon/IconItem_st05_Light2";
	public const string IconItem_st06_Coin = "GameMain/ItemIcon/IconItem_st06_Coin";
	public const string IconItem_st07_Memo = "GameMain/ItemIcon/IconItem_st07_Memo";
	public const string IconItem_st09_Bin1 = "GameMain/ItemIcon/IconItem_st09_Bin1";
	public const string IconItem_st09_Bin2 = "GameMain/ItemIcon/IconItem_st09_Bin2";
	public const string IconItem_st09_Bond = "GameMain/ItemIcon/IconItem_st09_Bond";
	public const string IconItem_st09_Driver = "GameMain/ItemIcon/IconItem_st09_Driver";
	public const string IconItem_st09_Keyblock = "GameMain/ItemIcon/IconItem_st09_Keyblock";
	public const string IconItem_st10_Lighter = "GameMain/ItemIcon/IconItem_st10_Lighter";
	public const string IconItem_st10_Mesu = "GameMain/ItemIcon/IconItem_st10_Mesu";
	public const string IconItem_st10_Oil = "GameMain/ItemIcon/IconItem_st10_Oil";
}



/// <summary>
/// [Resources]フォルダ内のPrefabのファイルパスを格納する
/// </summary>
public static class Path_ItemZoom
{
	/// <summary>
	/// Zoom entries mostly pair with the icons by stage and name, but not one to one: st00_Diary
	/// has a zoom path and no icon, and where icons are numbered, like Battery1 and Battery2, there
	/// is one entry ending in S. Keyblock and KeyBlockS also differ in case, so one name cannot be
	/// built from the other by adding a suffix.
	/// </summary>
	public const string ItemZoom_st00_Diary = "GameMain/ItemZoom/ItemZoom_st00_Diary";
	public const string ItemZoom_st00_Key = "GameMain/ItemZoom/ItemZoom_st00_Key";
	public const string ItemZoom_st02_Curtain = "GameMain/ItemZoom/ItemZoom_st02_Curtain";
	public const string ItemZoom_st02_Nawa = "GameMain/ItemZoom/ItemZoom_st02_Nawa";
	public const string ItemZoom_st02_Sheet = "GameMain/ItemZoom/ItemZoom_st02_Sheet";
	public const string ItemZoom_st03_Hughes = "GameMain/ItemZoom/ItemZoom_st03_Hughes";
	public const string ItemZoom_st04_Alcohol = "GameMain/ItemZoom/ItemZoom_st04_Alcohol";
	public const string ItemZoom_st04_Match = "GameMain/ItemZoom/ItemZoom_st04_Match";
	public const string ItemZoom_st05_BatteryS = "GameMain/ItemZoom/ItemZoom_st05_BatteryS";
	public const string ItemZoom_st05_ClockS = "GameMain/ItemZoom/ItemZoom_st05_ClockS";
	public const string ItemZoom_st05_Gum = "GameMain/ItemZoom/ItemZoom_st05_Gum";
	public const string ItemZoom_st05_LightS = "GameMain/ItemZoom/ItemZoom_st05_LightS";
	public const string ItemZoom_st06_Coin = "GameMain/ItemZoom/ItemZoom_st06_Coin";
	public const string ItemZoom_st07_Memo = "GameMain/ItemZoom/ItemZoom_st07_Memo";
	public const string ItemZoom_st09_BinS = "GameMain/ItemZoom/ItemZoom_st09_BinS";
	public const string ItemZoom_st09_Bond = "GameMain/ItemZoom/ItemZoom_st09_Bond";
	public const string ItemZoom_st09_Driver = "GameMain/ItemZoom/ItemZoom_st09_Driver";
	public const string ItemZoom_st09_KeyBlockS = "GameMain/ItemZoom/ItemZoom_st09_KeyBlockS";
	public const string ItemZoom_st10_Lighter = "GameMain/ItemZoom/ItemZoom_st10_Lighter";
	public const string ItemZoom_st10_Mesu = "GameMain/ItemZoom/ItemZoom_st10_Mesu";
	public const string ItemZoom_st10_Oil = "GameMain/ItemZoom/ItemZoom_st10_Oil";
	public const string Overlay = "GameMain/ItemZoom/Overlay";
}
