/// <summary>
/// 読み込むオーディオファイル名をまとめている静的クラス.
/// 何度も入力する作業は、入力ミスの可能性が出てくるため、
/// ここでまとめて格納しておくターゲットを選びます。
/// </summary>
public static class Load_AudioList{
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_start = "start";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_button = "button";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_subtitle = "subtitle";
	/// <summary>
	/// BGMst00
	/// </summary>
	public const string st00_BGM_bgm02 = "bgm02";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_item = "item";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_cancel = "cancel";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_itemselect = "itemselect";
	
	
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_view = "view";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_unlock = "unlock1";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_unlock2 = "unlock2";
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_tobira = "tobira";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_breaker0 = "breaker0";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_hikidashi = "hikidashi";
	
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_reian1 = "reian1";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_reian2 = "reian2";
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_nurse = "nurse";
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_mirror = "mirror";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_tuika = "tuika";
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_tamuro = "tamuro";
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_VOICE_BoogieVoice = "voice";
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_zan = "zan";
	
	
	/// <summary>
	/// SEst00
	/// </summary>
	public const string st00_SE_gatagata = "gatagata";
	
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_gata = "gata";
	
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_door = "door";
	
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_unlock2 = "unlock2";
	
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_boogie1 = "boogie1";
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_boogie2 = "boogie2";
	
	
	/// <summary>
	/// BGMst02
	/// </summary>
	public const string st02_BGM_bgm05 = "bgm05";
	
	/// <summary>
	/// SEst02
	/// </summary>
	public const string st02_SE_sheet = "sheet";
	
	/// <summary>
	/// SEst03
	/// </summary>
	public const string st03_SE_kati = "kati";
	/// <summary>
	/// SEst03
	/// </summary>
	public const string st03_SE_breaker1 = "breaker1";
	
	/// <summary>
	/// SEst03
	/// </summary>
	public const string st03_SE_breaker2 = "breaker2";
	
	
	/// <summary>
	/// SEst04
	/// </summary>
	public const string st04_SE_alcohol = "alcohol";
	/// <summary>
	/// SEst04
	/// </summary>
	public const string st04_SE_match = "match";
	/// <summary>
	/// SEst04
	/// </summary>
	public const string st04_SE_fire1 = "fire1";
	
	/// <summary>
	/// SEst05
	/// </summary>
	public const string st05_SE_kati1 = "kati1";
	/// <summary>
	/// SEst05
	/// </summary>
	public const string st05_SE_kati2 = "kati2";
	/// <summary>
	/// SEst05
	/// </summary>
	public const string st05_SE_switch = "switch";
	
	/// <summary>
	/// SEst06
	/// </summary>
	public const string st06_SE_coin = "coin";
	/// <summary>
	/// SEst06
	/// </summary>
	public const string st06_SE_number = "number";
	/// <summary>
	/// SEst06
	/// </summary>
	public const string st06_SE_kinko = "kinko";
	
	/// <summary>
	/// SEst07
	/// </summary>
	public const string st07_SE_tuuki1 = "tuuki1";
	/// <summary>
	/// SEst07
	/// </summary>
	public const string st07_SE_tuuki2 = "tuuki2";
	/// <summary>
	/// SEst07
	/// </summary>
	public const string st07_SE_valve = "valve";
	/// <summary>
	/// SEst07
	/// </summary>
	public const string st07_SE_steam = "steam";
	
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_SE_nursecall = "nursecall";
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_SE_bed = "bed";
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_SE_ashi = "ashi";
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_VOICE_doko = "doko";
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_SE_tobira2 = "tobira2";
	/// <summary>
	/// SEst08
	/// </summary>
	public const string st08_SE_zugon = "zugon";
	
	/// <summary>
	/// SEst09
	/// </summary>
	public const string st09_SE_bin = "bin";
	/// <summary>
	/// SEst09
	/// </summary>
	public const string st09_SE_concent = "concent";
	/// <summary>
	/// SEst09
	/// </summary>
	public const string st09_SE_bond = "bond";
	
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_itto = "itto";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_can = "can";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_lighter = "lighter";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_fire2 = "fire2";
	/// <summary>
	/// BGMst10
	/// </summary>
	public const string st10_BGM_bgm01 = "bgm01";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_water = "water";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_zan = "zan";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_voice6 = "voice6";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_tobira2 = "tobira2";
	/// <summary>
	/// SEst10
	/// </summary>
	public const string st10_SE_hikari = "hikari";
	/// <summary>
	/// BGMst10
	/// </summary>
	public const string st10_BGM_bgm04 = "bgm04";
}
