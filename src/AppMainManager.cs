using UnityEngine;


public class AppMainManager : MonoBehaviour {
	/* シーンロードで使用する文字列はここに設定している */
	[HideInInspector]
	public static string LoadSceneName;
	//ManagerUseリセット用
	[HideInInspector]
	public bool OpSkipFlg = false;

	private static AppMainManager myInstance;
	public static AppMainManager Instance
	{
		get
		{
			if (myInstance == null)
			{
				// Falls back to a scene search when read before any Awake has run.
				myInstance = FindObjectOfType(typeof(AppMainManager)) as AppMainManager;
			}
			
			return myInstance;
		}
	}
	/// <summary>
	/// The first instance survives scene loads and opens button input; any later copy destroys
	/// itself. Instance may already point here when it was read before this Awake.
	/// </summary>
	public void Awake()
	{
		if (myInstance == null || myInstance == this)
		{
			myInstance = this;
			
			DontDestroyOnLoad(gameObject);
			BtnActController.MsButtonFlg = true;
		}
		else
		{
			Destroy(gameObject);
		}
	}
	/* ゲームオーバー時、コンテニュー時に呼んであげる関数 */
	void GameOneClearCheck()
	{
		GameDataManager GDM = GetComponent<GameDataManager>();
	}
	void OnLevelWasLoaded()
	{
		// Each scene load reopens button input that a click closed.
		BtnActController.MsButtonFlg = true;
	}


	/// <summary>
	/// Aタグ対応
	/// </summary>
	void OnGUI() 
	{
		GUI.TextField (new Rect(0f, 0f, 1f, 0f), "");
	}

    /// <summary>
    /// シーンをロードする
    /// AppMain用
    /// </summary>
    /// <param name="SceneName">シーン名</param>
    public static void AppLoadScene(string SceneName)
    {
        // Keeps the last requested scene name readable from anywhere.
        LoadSceneName = SceneName;
		Application.LoadLevel( LoadSceneName );
    }

}
