/*
 * Holds the static button flag shared by every button manager, along with the handlers that
 * buttons reach by SendMessage. Most handlers release audio through GC.C_AudioManager and then
 * load a scene by name via AppMainManager.AppLoadScene. AppMainManager reopens the flag on every
 * level load. Handlers that leave the current scene open instead reopen it themselves.
 */
using UnityEngine;

/*
 * 使う場合は
 * たくさんあるスモールパーツ部分のあいつ。
 * BassScene/Main/RootCanvas/Canvas_Main/MainPanel/SmallParts/UI_Button_105_wmLittle/Button_105
 * 
 * テレビレパートリーを使うアイコンを使用してください。
 * */
public class BtnActController : MonoBehaviour {

	/// <summary>
	/// The flag is static, so it is one value shared by all scenes and instances and survives scene
	/// loads.
	/// </summary>
	private static bool ButtonFlg;

	public static bool MsButtonFlg{
		get{ return ButtonFlg; }
		set{ ButtonFlg = value; }
	}





	//TitleSceneサンプル
	/// <summary>
	/// Title
	/// </summary>
	public void AppLoadTitle()
	{
		GC.C_AudioManager._Audio_DestroyALL ();
		AppMainManager.AppLoadScene("Scene_Opening");
	}
	public void AppLoadTitle_GamePllaing()
	{
		AppMainManager.AppLoadScene("Scene_StageSleect");
	}
	/// <summary>
	/// 最初から
	/// </summary>
	public void AppLoadStart()
	{
		GC.C_AudioManager._Audio_DestroyALL ();
		// Starting from the beginning resumes at the latest stage in the save data rather than at
		// a fixed first stage.
		GC.C_GameDataManager._IntReturnNowStageNo = GC.C_GameDataManager._IntReturnLatestStageData();
		Debug.Log ("GC.C_GameDataManager._IntReturnNowStageNo=" +GC.C_GameDataManager._IntReturnNowStageNo);
		AppMainManager.AppLoadScene("Scene_Stage");
	}
	/// <summary>
	/// ゲームをスタートするよ
	/// </summary>
	public void AppLoadNextStage()
	{
		// The stage number must be set before the load so the stage scene can read it.
		GC.C_GameDataManager._IntReturnNowStageNo =  GC.C_GameDataManager._IntReturnNextStageNo;
		GC.C_AudioManager._Audio_DestroyALL ();
		AppMainManager.AppLoadScene("Scene_Stage");
	}
	/// <summary>
	/// ゲームをスタートするよ,BtmActでReject使う時はAppMainManagerのAppLoadSceneが動かない
	/// </summary>
	public void AppLoadSelectStart(int StageNo)
	{
		// The flag is closed here because GameButtonManager, which can deliver this call, does not
		// close it itself.
		MsButtonFlg = false;
		GC.C_GameDataManager._IntReturnNowStageNo = StageNo;
		Debug.Log ("C_GameDataManager = " + GC.C_GameDataManager._IntReturnNowStageNo);
		GC.C_AudioManager._Audio_DestroyALL ();
		AppMainManager.AppLoadScene("Scene_Stage");
	}
	public void AppLoadStageSelect()
	{
		// Only BGM is destroyed, and by force, so registered SE and VOICE slots carry over to
		// stage select.
		GC.C_AudioManager._BGM_DestroyALL (true);
		AppMainManager.AppLoadScene("Scene_StageSleect");
	}
	/// <summary>
	/// ギャラリー画面
	/// </summary>
	/// 
	public void AppLoadIllustratedBook()
	{
		AppMainManager.AppLoadScene("Scene_Gallery");
	}
	//LINEアイコンからLINE公式アカウント開くよ
	public void callLine(){
		Application.OpenURL("http://links.example/line");
		// No scene load follows opening the link, so the flag is reopened here or every
		// flag-checking button would stay dead.
		MsButtonFlg = true;
	}
	
	//twitterアイコンからtwitter公式アカウント開くよ
	public void callTwitter(){
		Application.OpenURL("http://links.example/twitter");
		MsButtonFlg = true;
	}
	
	/// LINE　COMICからレビュー開くよ
	public void callReview(){
		Application.OpenURL("");
		MsButtonFlg = true;
	}

	/// <summary>
	/// WALL APPから他アプリ開くよ
	/// </summary>
	public void callWallApp(){
		// The flag is reopened right after the call, since nothing else reopens it while this
		// scene stays loaded.
		AdsManager.Instance.AdsShowImobileWallVIew ();
		MsButtonFlg = true;
	}
}
