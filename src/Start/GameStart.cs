/*
 * Starts the program: every scene name is registered with its builder, then Scene_Opening goes to
 * Player.Boot and console input to Player.Run. A builder stands in for a scene file and creates
 * only what the game's scripts read: Root makes each top-level object inactive and queues it in
 * lsRoots, Obj hangs children under it, components are added and their fields filled, and
 * ActivateRoots at the end switches the queued roots on together. AppButton and GameButton make
 * the two kinds of button, each with a sprite named after its object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// ゲームの起動
/// 各シーンの組み立て処理を登録して、Scene_Openingから始める。
/// シーンファイルの代わりに、スクリプトが読むオブジェクトだけをここで組み立てる。
/// </summary>
public static partial class GameStart
{
	public static void Main(string[] args)
	{
		RegisterScenes();
		Player.Boot("Scene_Opening");
		Player.Run(Console.In);
	}

	/// <summary>
	/// シーン名と組み立て処理を登録
	/// </summary>
	public static void RegisterScenes()
	{
		// The order of these calls fixes each scene's index in sceneOrder, which FinishSceneLoad
		// sends with OnLevelWasLoaded: Scene_Opening 0, Scene_StageSleect 1, Scene_Stage 2,
		// Scene_StageClear 3, Scene_Gallery 4, Scene_Ending 5. Registering a name again swaps its
		// builder but keeps its first index.
		Engine.RegisterScene("Scene_Opening", BuildOpening);
		Engine.RegisterScene("Scene_StageSleect", BuildStageSelect);
		Engine.RegisterScene("Scene_Stage", BuildStage);
		Engine.RegisterScene("Scene_StageClear", BuildStageClear);
		Engine.RegisterScene("Scene_Gallery", BuildGallery);
		Engine.RegisterScene("Scene_Ending", BuildEnding);
	}

	//------------------------
	// 組み立て用の共通処理
	//------------------------

	/// <summary>
	/// 組み立て中のルート。シーンと同じく、全部組み立ててからAwakeを呼ぶために非アクティブで作る
	/// </summary>
	private static readonly List<GameObject> lsRoots = new List<GameObject>();

	private static GameObject Root(string name, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		// The root is inactive while the builder adds components and fills their fields; a root
		// made after the builder's ActivateRoots call would stay inactive until the next call.
		go.SetActive(false);
		go.tag = tag;
		lsRoots.Add(go);
		return go;
	}

	/// <summary>
	/// 組み立てたルートをアクティブにする(シーンのロード完了)
	/// </summary>
	private static void ActivateRoots()
	{
		// Roots are activated in the order they were created, and the list is then emptied so the
		// next builder starts with nothing queued.
		foreach (GameObject go in lsRoots.ToArray())
		{
			go.SetActive(true);
		}
		lsRoots.Clear();
	}

	private static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		// Passing false keeps the child hidden after its root is activated, as with PreOpPanel and
		// TitlePanel; a null parent throws at parent.transform.
		go.SetActive(active);
		return go;
	}

	private static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	private static UISprite Sprite(GameObject go, string spriteName)
	{
		// An object that already has a UISprite keeps it and only gets the new sprite name, as the
		// hint button in BuildStage does after GameButton has named it.
		UISprite uis = go.GetComponent<UISprite>() ?? go.AddComponent<UISprite>();
		uis.spriteName = spriteName;
		return uis;
	}

	/// <summary>
	/// AppManager宛てのボタン(AppButtonManager)
	/// </summary>
	private static GameObject AppButton(string name, GameObject parent, string functionName, string sound = "button", bool blackOut = true, int intArgument = 0)
	{
		GameObject go = Obj(name, parent);
		AppButtonManager abm = Add<AppButtonManager>(go);
		abm.functionName = functionName;
		abm.PlaySound = sound;
		abm.BrackOutFlg = blackOut;
		abm.intArgument = intArgument;
		// The press tween scales x and y from 1 to 1.2 over 0.3 seconds and is left disabled so it
		// does not play when the button is activated.
		TweenScale tws = Add<TweenScale>(go);
		tws.from = Vector3.one;
		tws.to = new Vector3(1.2f, 1.2f, 1f);
		tws.duration = 0.3f;
		tws.enabled = false;
		Sprite(go, name);
		return go;
	}

	/// <summary>
	/// 指定先へのボタン(GameButtonManager)
	/// </summary>
	private static GameObject GameButton(string name, GameObject parent, GameButtonManager.enumTargetType type, string functionName, GameObject target = null)
	{
		GameObject go = Obj(name, parent);
		GameButtonManager gbm = Add<GameButtonManager>(go);
		gbm.TargetType = type;
		gbm.TargetObj = target;
		gbm.functionName = functionName;
		// Only strArgument is reset here; callers that need a number set intArgument and
		// ArgumentUseFlg afterwards, as BuildGallery does.
		gbm.strArgument = string.Empty;
		Sprite(go, name);
		return go;
	}

	/// <summary>
	/// カメラ(タグMainCamera)
	/// </summary>
	private static void BuildCamera()
	{
		// FinishSceneLoad destroys the root objects not kept across loads before the next builder
		// runs, so each builder calls this for a fresh camera.
		GameObject goCamera = Root("Main Camera", "MainCamera");
		Add<Camera>(goCamera);
		Add<MainCameraScalable>(goCamera);
	}

	/// <summary>
	/// アプリ全体のマネージャー(タグAppManager)。シーンを跨いで残り、二つ目は自分で消える
	/// </summary>
	private static void BuildAppManager()
	{
		GameObject goApp = Root("AppManager", "AppManager");
		Add<AppMainManager>(goApp);
		GameDataManager gdm = Add<GameDataManager>(goApp);
		// GameDataManager gets exactly two entries, StageData at position 0 and Gallery at
		// position 1.
		gdm.C_GameData = new GameDataManager.ClassGameData[2];
		gdm.C_GameData[0] = new GameDataManager.ClassGameData { PrsDataName = "StageData" };
		gdm.C_GameData[1] = new GameDataManager.ClassGameData { PrsDataName = "Gallery" };
		Add<AudioManager>(goApp);
		Add<BtnActController>(goApp);
	}

	//------------------------
	// Scene_Opening
	//------------------------
	private static void BuildOpening()
	{
		// BuildAppManager comes first, so the AppManager root is queued, and activated, before
		// Main Camera and UI Root.
		BuildAppManager();
		BuildCamera();
		GameObject goMain = MainPanel();
		OpeningMng om = Add<OpeningMng>(goMain);

		// プレオープニング：スキップボタンでフェードを開始、フェードの終わりでタイトルへ
		om.goPreOpPanel = Obj("PreOpPanel", goMain, false);
		GameButton("Button_Skip", om.goPreOpPanel, GameButtonManager.enumTargetType.ObjectSelect, "skipPrePanel", goMain);
		GameObject goFade = Obj("Op_Ef", om.goPreOpPanel);
		// The black cover starts fully transparent; its fade raises alpha from 0 to 1 over one
		// second and stays disabled until something enables it.
		Sprite(goFade, "black").alpha = 0f;
		om.Twa_Op_Ef = Add<TweenAlpha>(goFade);
		om.Twa_Op_Ef.from = 0f;
		om.Twa_Op_Ef.to = 1f;
		om.Twa_Op_Ef.duration = 1f;
		om.Twa_Op_Ef.enabled = false;
		// The finished fade calls ViewOpPanel on OpeningMng by name, so that method must keep this
		// name.
		om.Twa_Op_Ef.onFinished.Add(new EventDelegate(om, "ViewOpPanel"));

		// タイトル
		om.goTitlePanel = Obj("TitlePanel", goMain, false);
		om.go_TitleSkipButton = GameButton("Button_Title", om.goTitlePanel, GameButtonManager.enumTargetType.ObjectSelect, "TitleActiv", goMain);
		om.goTitleViewObj = new GameObject[5];
		om.goTitleViewObj[0] = Obj("TitleBg", om.goTitlePanel, false);
		Sprite(om.goTitleViewObj[0], "title_bg");
		Add<TweenAlpha>(om.goTitleViewObj[0]).from = 0f;
		om.goTitleViewObj[1] = Obj("TitleMenu", om.goTitlePanel, false);
		om.goTitleViewObj[2] = Obj("TitleUnicorn", om.goTitlePanel, false);
		Add<TweenPosition>(om.goTitleViewObj[2]).to = new Vector3(0, -285, 0);
		om.goTitleViewObj[3] = Obj("TitleLogo", om.goTitlePanel, false);
		Sprite(om.goTitleViewObj[3], "title_logo");
		Add<TweenPosition>(om.goTitleViewObj[3]);
		Add<TweenAlpha>(om.goTitleViewObj[3]).from = 0f;
		om.goTitleViewObj[4] = Obj("TitleFirst", om.goTitlePanel, false);

		GameObject goMenu = om.goTitleViewObj[1];
		AppButton("Button_Start", goMenu, "AppLoadStart", "start");
		AppButton("Button_StageSelect", goMenu, "AppLoadStageSelect");
		om.goGalleryButton = AppButton("Button_Gallery", goMenu, "AppLoadIllustratedBook");
		om.goGalleryButton.SetActive(false);
		AppButton("Button_Line", goMenu, "callLine", "button", false);
		AppButton("Button_Twitter", goMenu, "callTwitter", "button", false);
		AppButton("Button_Review", goMenu, "callReview", "button", false);
		AppButton("Button_OtherApps", goMenu, "callWallApp", "button", false);
		GameButton("Button_Help", goMenu, GameButtonManager.enumTargetType.ObjectSelect, "callHelpPanel", goMain);
		// デバッグ用：セーブデータの初期化と全開放(どちらもアプリを終了する)
		GameButton("Button_DebugReset", goMenu, GameButtonManager.enumTargetType.AppManager, "deleteAllPlayerPrefs");
		GameButton("Button_DebugUnlock", goMenu, GameButtonManager.enumTargetType.AppManager, "setAllPlayerPrefs");
		// デバッグ用：メモリ確保オブジェクトの生成と削除を交互に(自分もタグAllocMemで数える)
		GameObject goAlloc = GameButton("Button_DebugAllocMem", goMenu, GameButtonManager.enumTargetType.ObjectSelect, "AllocMemBUtton");
		goAlloc.tag = "AllocMem";
		// TargetObj is the button itself, the same object that gets AllocMemMg next.
		goAlloc.GetComponent<GameButtonManager>().TargetObj = goAlloc;
		AllocMemMg amm = Add<AllocMemMg>(goAlloc);
		// goAllocMem is non-public, so it is set by reflection; if AllocMemMg has no instance
		// field of that name, GetField returns null and SetValue throws, ending the build before
		// ActivateRoots.
		typeof(AllocMemMg).GetField("goAllocMem", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(amm, Resources.Load("Prefabs/AllocMem"));

		ActivateRoots();
	}
}
