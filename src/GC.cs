/*
 * Holds one static reference per manager type, reached as GC.C_Name; each field stays null until
 * some code assigns it.
 */
using UnityEngine;

/// <summary>
/// 各クラスの静的変数マネージャー
/// </summary>
public static class  GC
{
	public static BassGameManager C_BassGameManager;
	public static BaseViewManager C_BaseViewManager;
	public static ItemManager C_ItemManager;
	public static BassStage C_BassStage;
	public static TalkingManager C_TalkingManager;
	public static Bass_Bg C_Bass_Bg;
	public static AudioManager C_AudioManager;
	public static GameDataManager C_GameDataManager;

}
