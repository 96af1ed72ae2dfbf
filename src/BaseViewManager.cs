/*
 * Builds the game footer's left, right and zoom-out buttons when the scene starts and switches
 * which of them are shown. FooterButtonClick moves the current floor and view numbers stored on
 * GC.C_BassGameManager and then asks GC.C_BassStage to redraw the room. The item manager's zoom
 * state (blPlayZoomFlg) decides whether footer changes and redraws are allowed. The spawned
 * buttons are kept in one ClassInstantiateObject so BaseViewManagerOnDestroy can tear them down
 * together.
 */
using UnityEngine;

public class BaseViewManager : MonoBehaviour {

	/// <summary>
	/// Holds the footer and its three buttons; BaseViewManagerOnDestroy passes it by ref to the
	/// library teardown.
	/// </summary>
	public ClassInstantiateObject C_InstObj = new ClassInstantiateObject();	// ゲーム開始時に生成実体化

	public string _stNawFooterType{ set; get; }	//現在のフッターアイコンの情報
	/// <summary>
	/// While false, the footer-change methods leave the two arrows as they are but still show or
	/// hide the zoom-out button.
	/// </summary>
	public bool _blViewMoveFlg{ set; get; }		// View切り替え禁止フラグ

	/// <summary>
	/// Indexed by floor number, each entry is the highest view index on that floor, inclusive:
	/// floor 2 has views 0 to 4.
	/// </summary>
	private int[] INT_MAX_VIEW = new int[]{1, 3, 4, 2};
	/// <summary>
	/// Highest floor index, so floors run 0 to 3, matching the four entries of INT_MAX_VIEW.
	/// </summary>
	private int INT_MAX_FLOOR = 3;

	/// <summary>
	/// ゲームオーバー・ステージクリアー時に使用するメソッド
	/// </summary>
	public void BaseViewManagerOnDestroy(){
		//ゲーム開始時に生成し、実体化した
		// ※以下のメソッドはMyLibraryのMyMethodクラスのメソッド
		//   第一引数は実体化したDataType内で使用しているものを選ぶ
		//   第二引数以上にインスペクター上で空オブジェクトでっ設定したものを入れる。
		MyLibrary.MyMethod._InstantiateObjectSDestroy<ClassInstantiateObject>(ref C_InstObj);
	}

	/// <summary>
	/// 起動時に操作に関わるボタンの実体化(生成)を行う
	/// </summary>
	void Awake () {
		// Other managers reach this instance through GC, so it is registered before anything else
		// here.
		GC.C_BaseViewManager = this;
		_blViewMoveFlg = true;
		
		// Reads the header/footer panel from GC.C_BassGameManager, so that manager must already be
		// registered when this runs.
		C_InstObj.goFooter = GC.C_BassGameManager.TfBasePanel6_HedFoot.FindChild("Footer").gameObject;

		//生成
		C_InstObj.goArrowLeft
			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/UI/Button_Left", C_InstObj.goFooter.transform, Vector3.one, new Vector3(-230, 0, 0));
		C_InstObj.goArrowRight
			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/UI/Button_Right", C_InstObj.goFooter.transform, Vector3.one, new Vector3(230, 0, 0));
		C_InstObj.goZoomOut
			= MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/UI/Button_Center", C_InstObj.goFooter.transform, Vector3.one, new Vector3(0, -9, 0));

	}

	void Start () {
	}

	/// <summary>
	/// ゲームフッターのボタンアクティブ切り替えメソッド
	/// </summary>
	/// <param name="FooterType">どの属性をアクティブにするか ※離れている頃は、ここに何も入れないくてOK</param>
	/// <param name="strFuncName">未処理</param>
	/// <param name="strArgument">未処理</param>
	public void _Footer_Change( string FooterType ="" , string strFuncName="", string strArgument="")
	{
		//フッターだったらリターン
		//アイテムズームアップでは、通常のフッターは消してある
		//NotButtonはアイテム使用の許可
		if( GC.C_ItemManager.blPlayZoomFlg && "NotButton" != FooterType  ){	//アイテムズームアップ中であり、アイテム利用部分ではない
			// During an item zoom only "NotButton" gets through; any other call leaves the footer
			// untouched.
			return;
		}
		//引数「ViewMove」が来た場合は、視点移動フッターに
		if( "ViewMove" == FooterType )	//視点移動
		{
			_stNawFooterType = "ViewMove";
		}
		//引数「ZoomIn」が来た場合は、ズーム戻るフッターに
		else if( "ZoomIn" == FooterType)	//ズームイン
		{
			_stNawFooterType = "ZoomIn";
		}

		// Any value other than "ViewMove", including the empty default, hides the arrows.
		if( _blViewMoveFlg )
		{
			C_InstObj.goArrowLeft.SetActive(  "ViewMove" == FooterType  );
			C_InstObj.goArrowRight.SetActive(  "ViewMove" == FooterType  );
		}
		// Shown only for "ZoomIn"; every other value hides it.
		C_InstObj.goZoomOut.SetActive(  "ZoomIn" == FooterType  );
	}

	/// <summary>
	/// Same as _Footer_Change but without the item-zoom check, so it applies even while zoomed.
	/// </summary>
	public void _Footer_Change_Ultra(string FooterType = "" , string strFuncName="", string strArgument="")
	{
		if( "ViewMove" == FooterType )	//視点移動
		{
			_stNawFooterType = "ViewMove";
		}
		//引数「ZoomIn」が来た場合は、ズーム戻るフッターに
		else if( "ZoomIn" == FooterType)	//ズームイン
		{
			_stNawFooterType = "ZoomIn";
		}

		if( _blViewMoveFlg )
		{
			C_InstObj.goArrowLeft.SetActive(  "ViewMove" == FooterType  );
			C_InstObj.goArrowRight.SetActive(  "ViewMove" == FooterType  );
		}
		C_InstObj.goZoomOut.SetActive(  "ZoomIn" == FooterType  );
	}

	/// <summary>
	/// フッター表示のアクティブ切り替え
	/// </summary>
	/// <param name="ActiveFlg"></param>
	public void _Footer_Change_Active( bool ActiveFlg =true )
	{
		// Hides or shows the whole footer, with its buttons as children.
		C_InstObj.goFooter.SetActive(  ActiveFlg );
	}

	/// <summary>
	/// フッター部のボタンが押された際の動作
	/// </summary>
	/// <param name="direction">direction.引数によって動作を分岐</param>
	public void FooterButtonClick( string direction = "" ) {

		// Works on local copies so the floor can be compared with the stored one further down
		// before deciding how to redraw.
		int GetIntViewNo = GC.C_BassGameManager.intViewNo;
		int GetIntFloorNo = GC.C_BassGameManager.intFloorNo;

		if (direction == "Right") {
			GC.C_AudioManager._SE_Play("view");
			// Wraps round: on floor 1 (max 3), Right from view 3 gives 0 and Left from view 0
			// gives 3.
			if (GetIntViewNo < INT_MAX_VIEW[GetIntFloorNo]) {
				GetIntViewNo++;
			} else {
				GetIntViewNo = 0;
			}
		} else if (direction == "Left") {
			GC.C_AudioManager._SE_Play("view");
			if (GetIntViewNo > 0) {
				GetIntViewNo--;
			} else {
				GetIntViewNo = INT_MAX_VIEW[GetIntFloorNo];
			}
		} else if (direction == "Up") {
			GC.C_AudioManager._SE_Play("view");
			if (GetIntFloorNo < INT_MAX_FLOOR) {
				GetIntFloorNo++;
			} else {
				// At the top floor the number stays 3; the view still resets to 0 below.
				GetIntFloorNo = INT_MAX_FLOOR;
			}
			GetIntViewNo = 0;
		} else if (direction == "Down") {
			GC.C_AudioManager._SE_Play("view");
			if (GetIntFloorNo > 0) {
				GetIntFloorNo--;
			} else {
				GetIntFloorNo = 0;
			}
			GetIntViewNo = 0;

		} else if (direction == "Center") {
			GC.C_AudioManager._SE_Play("cancel");
			// Closes a zoom; the floor is unchanged, so the redraw further down runs only if no
			// zoom is left open.
			GC.C_ItemManager.BaseZoomEnd();
			
		}

		// A floor change stops the stage animation and starts a black fade instead of calling
		// Bass_ViewSwitch directly.
		if( GetIntFloorNo != GC.C_BassGameManager.intFloorNo )
		{
			GC.C_BassStage.StopMove();	//アニメを止める
			GC.C_BassGameManager.intViewNo=GetIntViewNo ;
			GC.C_BassGameManager.intFloorNo= GetIntFloorNo;
			//フロアーの切り替えが原始の場合は、黒背景ボタンを一定時間表示する実体化を仕掛ける
			GC.C_BassStage.InstanceBlackEffectStart("MoveFloor_St", 0.3f, 0.0f, 1.0f  );
		}
		else
		{
			GC.C_BassGameManager.intViewNo=GetIntViewNo ;
			GC.C_BassGameManager.intFloorNo= GetIntFloorNo;
			//ズームフラグが立っていない の場合
			if(  false == GC.C_ItemManager.blPlayZoomFlg  )
			{
				//GC.C_BassGameManager.intFloorNo, GC.C_BassGameManager.intViewNo で再び部屋背景を初期化する
				GC.C_BassStage.Bass_ViewSwitch(GC.C_BassGameManager.intFloorNo, GC.C_BassGameManager.intViewNo);
			}
		}

	}

	/// <summary>
	/// Viewへ移動しすぐにアイテムズームを出したいときなどにつかう
	/// </summary>
	/// <param name="intFloor"></param>
	/// <param name="intView"></param>
	public void setFloorViewNo( int intFloor, int intView ){
		GC.C_BassGameManager.intFloorNo = intFloor;
		GC.C_BassGameManager.intViewNo = intView;
		// With no direction none of the branches match and the floor is unchanged, so this only
		// redraws the room for the numbers just set, unless a zoom is open.
		FooterButtonClick();
	}


	/// <summary>
	/// 現段階ではボタンの球と、背景です
	/// 用途にあわせて自由に追加して下さい
	/// </summary>
	public class ClassInstantiateObject{
		private GameObject _goArrowLeft;
		private GameObject _goArrowRight;
		private GameObject _goZoomOut;

		private GameObject _goFooter;	// ゲームフッターを透明化したりするのに使用

		/// <summary>
		/// _goArrowLeft
		/// </summary>
		public GameObject goArrowLeft{ set{ _goArrowLeft = value; } get { return _goArrowLeft; } }
		
		/// <summary>
		/// 参照1
		/// </summary>
		public GameObject goArrowRight{ set{ _goArrowRight = value; } get { return _goArrowRight; } }
		
		/// <summary>
		/// 参照1
		/// </summary>
		public GameObject goZoomOut{ set{ _goZoomOut = value; } get { return _goZoomOut; } }

		/// <summary>
		/// フッターの参照
		/// </summary>
		public GameObject goFooter{ set{ _goFooter = value; } get { return _goFooter; } }
		
		/// <summary>
		/// 背景オブジェクト
		/// </summary>
		public GameObject goBgObj{ set; get; }
		
	}
	
}
