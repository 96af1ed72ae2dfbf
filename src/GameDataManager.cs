/*
 * Keeps a set of progress strings in PlayerPrefs, one key per C_GameData entry, where each
 * character is a flag such as a cleared stage. Awake on the instance that registers itself in
 * GC.C_GameDataManager does the setup: it seeds any missing key with its initial string, reads
 * every key into memory and derives GameOneClear from the first StageData character. Reads go
 * through the in-memory PrsData strings, and _SAVEGameDate changes one character and writes that
 * key straight back. The two debug methods reset or fill every key and then quit the application.
 */
using UnityEngine;

public class GameDataManager : MonoBehaviour
{
    /// <summary>
    /// Each entry's PrsDataName is its PlayerPrefs key, and lookups take the first entry with a
    /// matching name; the array length is copied into MAX_PrsDATA only in Awake.
    /// </summary>
    [SerializeField]
    public ClassGameData[] C_GameData = new ClassGameData[2];

    //ステージボタンの◎▼とかの辞書用の番号
    [HideInInspector]
    public string stEndType;
    //クリア情報を保存しちゃう変数
    [HideInInspector]
    public bool GameOneClear;

    /// <summary>
    /// Stays 0 on any instance whose Awake did not register it, so every loop below runs zero times
    /// there and lookups fall through to their defaults.
    /// </summary>
    private int MAX_PrsDATA = 0;
    private static GameDataManager myInstance;

    [System.Serializable]
    public class ClassGameData
    {
        public string PrsDataName;
        [HideInInspector]
        public string PrsData;
        //キーと初期値
        [SerializeField]
        private string PrsDataInit = "0000000000";
        [SerializeField]
        private string PrsDataMAX = "1111111111";
        public void InitData() { PrsData = PrsDataInit; }
        public void MaxData() { PrsData = PrsDataMAX; }
    }

    public static GameDataManager Instance
    {
        get
        {
            if (myInstance == null)
            {
                // Found by a scene search, not read from GC.C_GameDataManager, and cached after
                // the first non-null result.
                myInstance = FindObjectOfType(typeof(GameDataManager)) as GameDataManager;
            }
            return myInstance;
        }
    }

    void Awake()
    {
        if (null == GC.C_GameDataManager)
        {
            GC.C_GameDataManager = this;
            MAX_PrsDATA = C_GameData.Length;

            LOADGameDate();

            // A missing StageData entry returns ' ' here, so GameOneClear is false then.
            if ('1' == _ReturnGameOnlyData("StageData", 0))
            {
                GameOneClear = true;
            }
            else
            {
                GameOneClear = false;
            }
        }
    }

    //現在のステージのステージ番号を取得出来るよ
    public int _IntReturnNowStageNo {get;set;}
    //次のステージ番号を取得出来るよ
    public int _IntReturnNextStageNo
    {
        get { return _IntReturnNowStageNo + 1; }
    }

    private void LOADGameDate()
    {
        //初期化
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            // Only absent keys get the initial string, so stored progress survives restarts.
            if (!PlayerPrefs.HasKey(C_GameData[i].PrsDataName))
            {
                C_GameData[i].InitData();
                //登録しておきましょう
                SetPrsDate(C_GameData[i].PrsDataName, C_GameData[i].PrsData);
            }
        }
        //登録しておきましょう
        GetPrsDate();
    }

    //0を1変更してキーを保存しておこう
    public void _SAVEGameDate(string prsName, int Index, char Data = '1')
    {
        //登録しておきましょう
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            // Index must lie within 0 to length minus 1 or Substring throws; for example StageData
            // "0000000000" with Index 3 and Data '1' becomes "000" + '1' + "000000" =
            // "0001000000".
            if (prsName == C_GameData[i].PrsDataName)
            {
                //変更前のデータを使ってるよ
                string CameDateTMP = C_GameData[i].PrsData;

                //取得するTextの末高位までとキー3以降を繋げて
                //1の箇所を0と差し替えて再取得セットしよう。
                C_GameData[i].PrsData = CameDateTMP.Substring(0, Index) + Data + CameDateTMP.Substring(Index + 1);
                SetPrsDate(C_GameData[i].PrsDataName, C_GameData[i].PrsData);

                return;
            }
        }
        // An unknown name only logs; nothing changes or is saved.
        Debug.Log("Don't_SAVE-DATA");
    }

    private void SetPrsDate(string prsName, string prsData)
    {
        PlayerPrefs.SetString(prsName , prsData);
        // Each call flushes PlayerPrefs to disk, so every single change is persisted right away.
        PlayerPrefs.Save();
    }

    private void GetPrsDate()
    {
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            C_GameData[i].PrsData = PlayerPrefs.GetString(C_GameData[i].PrsDataName);
        }
    }





    // 渡した名前のPrefsのデータを返す関数
    public string _ReturnGameData(string prsName)
    {
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            if (prsName == C_GameData[i].PrsDataName)
            {
                //違うやつに任せるのでここで指定
                return C_GameData[i].PrsData;
            }
        }
        return string.Empty;
    }

    //渡した名前のPrefsの指定した位置のStringを返す。
    public char _ReturnGameOnlyData(string prsName, int Index)
    {
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            if (prsName == C_GameData[i].PrsDataName)
            {
                //違うやつに任せるのでここで指定
                return C_GameData[i].PrsData[Index];
            }
        }
        // An unknown name yields a space, which matches neither '0' nor '1'; an Index outside the
        // string throws instead.
        return ' ';
    }


    //遂行可能ステージの最高値を返す
    public int _IntReturnLatestStageData()
    {
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            if ("StageData" == C_GameData[i].PrsDataName)
            {
                // Scanning starts at index 1 and ignores character 0; with "1110000000" the first
                // '0' is at j = 3, so 3 is returned.
                for (int j = 1; j < C_GameData[i].PrsData.Length; j++)
                {
                    if ('0' == C_GameData[i].PrsData[j])
                    {
                        return j;
                    }
                }
                    //ユニコンステージがクリアされていた時
                return 10;
            }
        }
        //おかしなシチュエーション
        return 0;
    }





    // プレイヤープレハブをすべて削除してアプリを落とす(デバッグ機能)
    public void deleteAllPlayerPrefs(){

        Debug.Log("deleteAllPlayerPrefs");

        // すべてのプレハブを削除
        PlayerPrefs.DeleteAll();

        // プレイヤープレハブを初期化する.
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            C_GameData[i].InitData();
            SetPrsDate(C_GameData[i].PrsDataName, C_GameData[i].PrsData);
        }


        //ボタンのロック解除
        BtnActController.MsButtonFlg = true;

        // プログラムの強制終了
        Application.Quit();
    }
    // プレイヤープレハブをすべて最大値にしてアプリを落とす(デバッグ機能)
    public void setAllPlayerPrefs()
    {

        Debug.Log("setAllPlayerPrefs");

        // プレイヤープレハブを最大値にする.
        for (int i = 0; i < MAX_PrsDATA; i++)
        {
            C_GameData[i].MaxData();
            SetPrsDate(C_GameData[i].PrsDataName, C_GameData[i].PrsData);
        }


        //ボタンのロック解除
        BtnActController.MsButtonFlg = true;

        // プログラムの強制終了
        Application.Quit();
    }
}
