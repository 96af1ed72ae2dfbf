/*
 * Runs scripted conversations from CSV rows: AwakeTalkingManager loads the Stage0 script followed
 * by the current stage's script into stLoadText, and TalkingStart finds a row by its search tag
 * and shows it. Each row picks a pose that lazily creates or hides the standing picture, framed
 * face and text window, then sets the face and fills the text. Taps go through NextText, which
 * either advances to the following row or ends the talk; TalkingEnd destroys the created objects
 * and restores the footer. A standing picture's first appearance hides the window until
 * AnimeEnd_ViewText is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TalkingManager : MonoBehaviour
{
    #region Member Variables

    // CSVファイルの列を数字ではなく記号で指定する.
    private const int CSV_INDEX_SEARCH = 0;
    /// <summary>
    /// Column indices within each CSV row: search tag, line text, character, face, pose, next flag
    /// and event.
    /// </summary>
    private const int CSV_INDEX_SERIF = 1;
    private const int CSV_INDEX_CHARA = 2;
    private const int CSV_INDEX_FACE = 3;
    private const int CSV_INDEX_STAND = 4;
    private const int CSV_INDEX_NEXT = 5;
    private const int CSV_INDEX_EVENT = 6;

    // 台詞入力されたテキストファイルを読み込ませる.
    public string[,] stLoadText;
    /// <summary>
    /// Set when the standing picture is first created; while it and the picture stay visible, a
    /// shown window gets text without the tap button. AnimeEnd_ViewText and TalkingEnd clear it.
    /// </summary>
    public bool FastCharaStandView;

    //互いの値を参照で戻ってきて欲しいから参照型します
    public class ClassInstantiateObject
    {
        /// <summary>
        /// Holds the lazily created conversation objects; a null member means that object is not
        /// created yet, and the whole holder is passed by ref to _InstantiateObjectSDestroy.
        /// </summary>
        public GameObject goCharaStand {get;set;} // 立ち絵を呼ぶ.
        public UISprite uisCharaStand { get; set; } // 立ち絵を呼ぶ.
        public GameObject goCharaFrameFace {get;set;} // 立ち絵を呼ぶ.
        public GameObject goWindowFrame {get;set;} // ウィンドウフレームを呼ぶ.
        public GameObject goWindowFrameTapButton {get;set;} // ウィンドウフレームのタップボタンを呼ぶ.
        public BoxCollider BoxCWindowFrameTapButton {get;set;}
        public BoxCollider BoxCWindowFrameBack {get;set;}
        public UILabel uLbTextField {get;set;}      // メッセージウィンドウ内の文字表示用のUILabelクラスを入れる.
    }
    private ClassInstantiateObject C_InstObj = new ClassInstantiateObject(); //濡れて来ないから初めからインスタンス化

    /// <summary>
    /// Null until a Stand pose is first used after creation or after TalkingManagerOnDestroy; that
    /// null is what marks a first appearance.
    /// </summary>
    CharaStand C_CharaStand;

    #endregion

    #region Member Function

    #region Property

    //グーでも出来るけど、ゲット、セットは便利だから使用しておこう。
    private bool blCharaStandViewFlg {get;set;}   //立ち絵を表示しているフラグ.
    private bool blCharaFaceViewFlg {get;set;}    //フレーム付きの顔を表示しているフラグ.
    private bool blWindowFrameViewFlg {get;set;}  //吹き出しを表示しているフラグ.
    /// <summary>
    /// Row index into stLoadText for the line currently shown.
    /// </summary>
    private int intLineIndex {get;set;}             //台本の会話.の行数を指定する.

    #endregion

    public void TalkingManagerOnDestroy()
    {
        if (null != C_CharaStand)
        {
            C_CharaStand.StopAnimation();
            // Clearing this makes the next Stand pose count as a first appearance again.
            C_CharaStand = null;
        }
        MyLibrary.MyMethod._InstantiateObjectSDestroy(ref C_InstObj);
    }

    void Awake()
    {
        // Registers itself in GC.C_TalkingManager at Awake.
        GC.C_TalkingManager = this;
    }

    // Use this for initialization
    void Start ()
    {
    }


    /// <summary>
    /// Must run before any TalkingStart, since the row lookups read stLoadText.
    /// </summary>
    public void AwakeTalkingManager()
    {
        // 読み込んだ台詞の備蓄場所を整備.
        LoadText();
    }
    
    // 台本を読み込んで、本プロジェクトで使用しやすい形に整える.
    private void LoadText()
    {
        // ゲームフォルダからCSV形式のテキストファイル(台本データ)を読み込み
        string StageCsvIndex = "CSV_TEXT/Stage" + GC.C_BassGameManager.IntNowStageNo;
        // Unity上で使用するTextAssetクラス.
        TextAsset textObj0st_TalkScript = Resources.Load("CSV_TEXT/Stage0") as TextAsset;
        // The stage script path ends with GC.C_BassGameManager.IntNowStageNo, so stage 3 reads
        // CSV_TEXT/Stage3.
        TextAsset textObjSt_TalkScript = Resources.Load(StageCsvIndex) as TextAsset;
        // If either asset fails to load, stLoadText is left as it was.
        if (null != textObj0st_TalkScript && null != textObjSt_TalkScript)
        {
            // CSVファイルをstringjの2次元配列に展開.
            string[,] st0_talkText_CSV = MyLibrary.MyCSVLoad.CSVLoad(textObj0st_TalkScript,false);
            string[,] stNo_talkText_CSV = MyLibrary.MyCSVLoad.CSVLoad(textObjSt_TalkScript, false);
            // Row counts are summed and the column count is taken from Stage0, so both files need
            // the same number of columns.
            int intTotalLength0NO = st0_talkText_CSV.GetLength(0) + stNo_talkText_CSV.GetLength(0);
            //足の長さは一緒やもん。
            stLoadText = new string[intTotalLength0NO, st0_talkText_CSV.GetLength(1)];
            
            //配列を分割すると[0][0]ポインタから代入されて上書きされちゃうので書き込み範囲を分ける。
            System.Array.Copy(st0_talkText_CSV, 0, stLoadText, 0, st0_talkText_CSV.Length);
            // Array.Copy walks multidimensional arrays in row-major order, so this copy starts
            // right after Stage0's elements; with 4 Stage0 rows of 7 columns it starts at flat
            // index 28, which is row 4.
            System.Array.Copy(stNo_talkText_CSV, 0, stLoadText,st0_talkText_CSV.Length , stNo_talkText_CSV.Length);
        }

        textObj0st_TalkScript = null;
        textObjSt_TalkScript = null;
        // Both references are cleared first so the loaded assets can be freed.
        Resources.UnloadUnusedAssets();
    }

    // 出力したい行の[SEARCH]のタグ内の文字列を渡すと○行目かを戻す.
    private int LineTagSearch(string tag)
    {
        //配列内を探索するよ
        int intTotalLen_st = stLoadText.GetLength(0);
        // The first matching row wins, so a Stage0 tag hides the same tag in the stage file; a
        // missing tag gives row 0, the same as a tag on row 0.
        for (int i = 0; i < intTotalLen_st; i++){
            if (tag == stLoadText[i, CSV_INDEX_SEARCH]){
                return i;
            }
        }
        // 見つからないときは0を返す.
        return 0;
    }

    // 画面内のそれぞれのオブジェクトの表示・非表示を切り替える.
    protected virtual void SetSwitchingPose(string SwitchingType, bool ViewCharaFlg = false)
    {
        // A pose not listed below, including an empty cell, changes no visibility, so the previous
        // row's layout stays.
        switch(SwitchingType)
        {
            // キャラの表示無しタイプ.
            case "NoChara" :
                // ウィンドウフレームのみ.
                WindowFrameView(true);  //吹き出しを表示.
                CharaStandView(false);  //立ち絵を非表示.
                CharaFaceView(false);   //フレーム付きの顔を非表示.
                break;

            // FACEだけ表示タイプ.
            case "NoStand":
                // 立ち絵非表示&フレーム付き顔
                WindowFrameView(true);  //吹き出しを表示.
                CharaStandView(false);  //立ち絵を非表示.
                CharaFaceView(true);    //フレーム付きの顔を表示.
                break;
            
            case "Stand_01":
                // The three Stand cases differ only in the pose name passed to ChangeHand;
                // CharaStandView must come first because a first appearance reads CharaStand from
                // the object it creates.
                CharaStandView(true);
                if (null == C_CharaStand)
                {
                    // 初回は立ち絵のアニメーションが終わるまでウィンドウを隠す.
                    CharaFaceView(false);
                    WindowFrameView(false);
                    // With the window hidden, TalkingStart skips its text step and leaves
                    // AnimeEnd_ViewText to show the line.
                    FastCharaStandView = true;
                    C_CharaStand = C_InstObj.goCharaStand.GetComponent<CharaStand>();
                }
                else
                {
                    CharaFaceView(true);
                    WindowFrameView(true);
                }
                // Only CharaView passes true here, setting blAwakeMoveAnime on the picture.
                if (ViewCharaFlg) { C_CharaStand.blAwakeMoveAnime = true; }
                C_CharaStand.ChangeHand(SwitchingType); // 差し替える立ち絵を指定.
                break;
            
            case "Stand_02":
                CharaStandView(true);
                if (null == C_CharaStand)
                {
                    // 初回は立ち絵のアニメーションが終わるまでウィンドウを隠す.
                    CharaFaceView(false);
                    WindowFrameView(false);
                    FastCharaStandView = true;
                    C_CharaStand = C_InstObj.goCharaStand.GetComponent<CharaStand>();
                }
                else
                {
                    CharaFaceView(true);
                    WindowFrameView(true);
                }
                if (ViewCharaFlg) { C_CharaStand.blAwakeMoveAnime = true; }
                C_CharaStand.ChangeHand(SwitchingType); // 差し替える立ち絵を指定.
                break;

            case "Stand_03":
                CharaStandView(true);
                if (null == C_CharaStand)
                {
                    // 初回は立ち絵のアニメーションが終わるまでウィンドウを隠す.
                    CharaFaceView(false);
                    WindowFrameView(false);
                    FastCharaStandView = true;
                    C_CharaStand = C_InstObj.goCharaStand.GetComponent<CharaStand>();
                }
                else
                {
                    CharaFaceView(true);
                    WindowFrameView(true);
                }
                if (ViewCharaFlg) { C_CharaStand.blAwakeMoveAnime = true; }
                C_CharaStand.ChangeHand(SwitchingType); // 差し替える立ち絵を指定.
                break;
        }
    }

    /// ------------------------------------------------
    /// ↓ゲームオブジェクトを呼んできたり、隠したりする.
    /// ------------------------------------------------

    // 立ち絵のGUIを呼ぶ.
    private void CharaStandView(bool ViewFlg = true)
    {
        // The flag is set even when nothing exists yet; hiding before the first creation creates
        // nothing.
        blCharaStandViewFlg = ViewFlg;

        // 立ち絵ゲームオブジェクトが取得出来ていない場合はPrefabから呼び出す.
        if (null == C_InstObj.goCharaStand && ViewFlg){
            // The first show instantiates the prefab under GC.C_BassGameManager.TfBasePanel4_Talk;
            // later calls only toggle its active state.
            C_InstObj.goCharaStand = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Talking/CharaStand",GC.C_BassGameManager.TfBasePanel4_Talk);
        }else if(null != C_InstObj.goCharaStand) {
            C_InstObj.goCharaStand.SetActive(ViewFlg);
        }
    }
    // フレーム付きの顔を呼ぶ.
    private void CharaFaceView(bool ViewFlg = true)
    {
        blCharaFaceViewFlg = ViewFlg;

        // フレーム付きの顔ゲームオブジェクトが取得出来ていない場合はPrefabから呼び出す.
        if (null == C_InstObj.goCharaFrameFace && ViewFlg){
            C_InstObj.goCharaFrameFace = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Talking/CharaFrameFace",GC.C_BassGameManager.TfBasePanel4_Talk);
        }else if(null != C_InstObj.goCharaFrameFace) {
            C_InstObj.goCharaFrameFace.SetActive(ViewFlg);
        }
    }
    // ウィンドウフレームを呼ぶ.
    private void WindowFrameView(bool ViewFlg = true)
    {
        blWindowFrameViewFlg = ViewFlg;

        // ウィンドウフレームゲームオブジェクトが取得出来ていない場合はPrefabから呼び出す.
        if (null == C_InstObj.goWindowFrame && ViewFlg){
            // The WindowFrame prefab must contain children named TapButton, BackCllider and Text;
            // a missing TapButton or BackCllider throws here.
            C_InstObj.goWindowFrame = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Talking/WindowFrame",GC.C_BassGameManager.TfBasePanel4_Talk);

            // ロードしたウィンドウフレーム内のオブジェクトをゲットして、変数に突っ込んでる...だって何回も呼び出すのってダルそうだもん

            //タップで次の会話に行くのに必要なボタン
            C_InstObj.goWindowFrameTapButton = C_InstObj.goWindowFrame.transform.FindChild("TapButton").gameObject;

            //目立たないけどちゃんとあるよ。GameObjectと変数を繋げておこう。
            C_InstObj.BoxCWindowFrameTapButton = C_InstObj.goWindowFrameTapButton.GetComponent<BoxCollider>();
            C_InstObj.BoxCWindowFrameBack = C_InstObj.goWindowFrame.transform.FindChild("BackCllider").GetComponent<BoxCollider>();

            //ウィンドウフレーム内の文字表示場所を取得、突っ込んで、最大行数を変数に入れる.
            C_InstObj.uLbTextField = (null != C_InstObj.goWindowFrame ? C_InstObj.goWindowFrame.transform.FindChild("Text").GetComponent<UILabel>() : null);
            if (null != C_InstObj.uLbTextField) { C_InstObj.uLbTextField.maxLineCount = 3; }
        }else if(null != C_InstObj.goWindowFrame) {
            C_InstObj.goWindowFrame.SetActive(ViewFlg);
        }
    }

    /// ------------------------------------------------
    /// ↓ウィンドウ内のそれぞれを制御.
    /// ------------------------------------------------

    // フレーム付きの顔を差し替える
    private void CharaFacetChange(string FaceType)
    {
        // 立ち絵を表示中だったらスプライトを指定して顔を差し替える.
        if (blCharaStandViewFlg)
        {
            // Face changes follow the view flags, not whether the objects exist; the standing
            // picture needs a CharaFaceChange at Body-NoAnimation/Face and the framed face needs
            // one at Face.
            C_InstObj.goCharaStand.transform.FindChild("Body-NoAnimation/Face").GetComponent<CharaFaceChange>().SwitchFace(FaceType);
        }
        Debug.Log("blCharaFaceViewFlg="+blCharaFaceViewFlg);
        // フレーム付きの顔を表示中だったらスプライトを指定して顔を差し替える.
        if (blCharaFaceViewFlg)
        {
            C_InstObj.goCharaFrameFace.transform.FindChild("Face").GetComponent<CharaFaceChange>().SwitchFace(FaceType);
        }
    }

    // 吹き出しウィンドウにテキストを流し込む.
    private void ViewText(string Text = "")
    {
        //意図的に改行しているところを改行する.
        if (string.Empty != Text){
	        // '@' in the CSV marks a line break, so "Hi@there" shows on two lines.
	        string newText = Text.Replace('@','\n');
	        C_InstObj.uLbTextField.text = newText;
        }else{
            // 何もテキストがなかったらウィンドウを空に.
            C_InstObj.uLbTextField.text = string.Empty;
        }
	    
    }

    //タップで台詞を送る時はインデックスが回らないのでトークの終了も必要になります。
    public void NextText()
    {
        //台詞の送りでターン演出が働かないようにする。
        C_InstObj.BoxCWindowFrameTapButton.enabled = false;
        // Started by name; the collider disabled above stays off until WindowFrameTapblock, called
        // when the next row shows, enables it again, so extra taps during the 0.1-second wait
        // start no second coroutine.
        StartCoroutine("IE_WaitTap");
    }

    //オウム返し的な待機処理だよ
    private IEnumerator IE_WaitTap()
    {
        yield return new WaitForSeconds(0.1f);
        GC.C_AudioManager._SE_Play("cancel");
        //会話を閉じる.
        if ("Next" == stLoadText[intLineIndex, CSV_INDEX_NEXT]){
            // With "Next" in the row, that row's event runs and then the following row is shown by
            // index, not by tag, so the script must continue on the next row.
            TakingEvent(stLoadText[intLineIndex, CSV_INDEX_EVENT]);
            intLineIndex++;
            TalkingStart(intLineIndex);
        }
        else{
            // Otherwise the talk is closed first, so the row's event starts with the conversation
            // objects already destroyed.
            TalkingEnd();
            TakingEvent(stLoadText[intLineIndex, CSV_INDEX_EVENT]);
        }
    }
    // 外部からトークを開始するときに呼び出す関数.
    public void TalkingStart(string SerifTarget, bool Tapblock = false)
    {
        // 会話フラグとフッター変更を呼び出すために一度呼ぶタイプの会話開始.
        GC.C_BassGameManager.boTalkFlg = true;
        //タップブロック時はフッターを変えない
        if (!Tapblock)
        {
            // Without Tapblock, global buttons are locked and the footer is changed; with it, both
            // are left as they are.
            BtnActController.MsButtonFlg = false;
            GC.C_BaseViewManager._Footer_Change_Ultra(string.Empty, string.Empty, string.Empty);
        }


        // 行番号を取得.
        intLineIndex = LineTagSearch(SerifTarget);
        
        // 変数に代入した[SEARCH]タグ、○行目の情報を配列へ格納.
        SetSwitchingPose(stLoadText[intLineIndex, CSV_INDEX_STAND]);
        CharaFacetChange(stLoadText[intLineIndex, CSV_INDEX_FACE]);
        // Text is written only when the row's pose left the window visible.
        if (blWindowFrameViewFlg){
            // This branch covers rows after a first appearance whose pose shows the window before
            // AnimeEnd_ViewText runs: the text shows with the tap button hidden.
            if (blCharaStandViewFlg && FastCharaStandView)
            {
                ViewText(stLoadText[intLineIndex, CSV_INDEX_SERIF]); // ウィンドウフレームにテキストを流し込む.
                WindowFrameTapblock(false);    // ウィンドウフレームのタップブロック
                C_InstObj.BoxCWindowFrameBack.enabled = true;      // ウィンドウフレームのBoxColliderを有効
            }
            else
            {
                ViewText(stLoadText[intLineIndex, CSV_INDEX_SERIF]); // ウィンドウフレームにテキストを流し込む.
                // Tapblock hides the tap button and disables the back collider; otherwise both are
                // enabled so a tap advances the talk.
                if (Tapblock)
                {
                    //演出用
                    WindowFrameTapblock(false);    // ウィンドウフレームのタップブロック
                    C_InstObj.BoxCWindowFrameBack.enabled = false;      // ウィンドウフレームのBoxColliderを無効
                }
                else
                {
                    WindowFrameTapblock(true);    // ウィンドウフレームのタップブロック
                    C_InstObj.BoxCWindowFrameBack.enabled = true;      // ウィンドウフレームのBoxColliderを有効
                }
            }
        }
    }

    // 会話をやめるまでコマンドが出ない会話用.
    private void TalkingStart(int _intLineIndex)
    {
        // 会話フラグとフッター変更を呼び出すために一度呼ぶタイプの会話開始.
        if (!GC.C_BassGameManager.boTalkFlg)
        {
            // Only sets the talk flag and footer when no talk is running; the back collider is
            // left unchanged here.
            GC.C_BassGameManager.boTalkFlg = true;
            GC.C_BaseViewManager._Footer_Change(string.Empty, string.Empty, string.Empty);
        }

        intLineIndex = _intLineIndex;

        // 変数に代入した[SEARCH]タグ、○行目の情報を配列へ格納.
        SetSwitchingPose(stLoadText[intLineIndex, CSV_INDEX_STAND]);
        CharaFacetChange(stLoadText[intLineIndex, CSV_INDEX_FACE]);
        if (blWindowFrameViewFlg){
            if (blCharaStandViewFlg && FastCharaStandView)
            {
                Debug.Log("FastChara");
                ViewText(stLoadText[intLineIndex, CSV_INDEX_SERIF]); // ウィンドウフレームにテキストを流し込む.
                WindowFrameTapblock(false);    // ウィンドウフレームのタップブロック
            }
            else
            {
                Debug.Log("NotFastChara");
                ViewText(stLoadText[intLineIndex, CSV_INDEX_SERIF]); // ウィンドウフレームにテキストを流し込む.
                WindowFrameTapblock(true);    // ウィンドウフレームのタップブロック
            }
        }
    }

    // OPなどでキャラだけアニメーションして戻ってくるときに呼んでくるよ
    public void CharaView(bool ViewFlg = false,string chingPose = "Stand_01",string CharaFace = "Ft_01")
    {
        // True shows only the standing picture in the given pose and face, with the window and
        // framed face hidden; false ends the whole talk.
        if (ViewFlg)
        {
            SetSwitchingPose(chingPose, true);
            CharaFacetChange(CharaFace);
            WindowFrameView(false);
            CharaFaceView(false);
        }
        else
        {
            TalkingEnd();
        }
    }
    
    //会話時に演出を挟みたいとき用
    private void TakingEvent(string EventType)
    {
        // An empty event cell does nothing.
        if (string.Empty == EventType) { return; }
        GC.C_BassStage.Bass_TakingEventStart(EventType);
    }
  
    // 会話終了時呼び出し.
    public void TalkingEnd()
    {
        // Destroys the conversation objects and clears C_CharaStand before the flags are reset.
        TalkingManagerOnDestroy();
        Resources.UnloadUnusedAssets();

        // 会話用のフラグの初期化.
        GC.C_BassGameManager.boTalkFlg = false;
        // Unlocks buttons before the footer is returned to GC.C_BaseViewManager._stNawFooterType.
        BtnActController.MsButtonFlg = true;
        FastCharaStandView = false;
        //前のフッターに戻す
        GC.C_BaseViewManager._Footer_Change_Ultra(GC.C_BaseViewManager._stNawFooterType, string.Empty, string.Empty);
    }

    /// -------------------------------------------------
    /// ↓アニメーションが終わった時に呼び出される関数.
    /// -------------------------------------------------

    // ウィンドウ内にニュートラルの表情で顔を出す.
    public void AnimeEnd_ViewText()
    {
        // Creates or shows the window and framed face, clears FastCharaStandView, then redraws the
        // current row's text and face with the tap button on.
        WindowFrameView(true);
        CharaFaceView(true);
        FastCharaStandView = false;
        ViewText(stLoadText[intLineIndex, CSV_INDEX_SERIF]);
        CharaFacetChange(stLoadText[intLineIndex, CSV_INDEX_FACE]);
        WindowFrameTapblock(true);
    }

    // ウィンドウフレームをタップしたときに台詞を進める処理をOFFかONにする.
    public void WindowFrameTapblock(bool Flg)
    {
        if (null != C_InstObj.goWindowFrame)
        {
            // Flg only toggles the tap button object; its collider is always re-enabled, undoing
            // the disable in NextText. Nothing happens if the window was never created.
            C_InstObj.goWindowFrameTapButton.SetActive(Flg);
            C_InstObj.BoxCWindowFrameTapButton.enabled = true;
        }
    }

    #endregion
}
