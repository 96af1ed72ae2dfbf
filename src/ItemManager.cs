using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using MyLibrary;

/// <summary>
/// クラスメモ
/// 
/// ClassItemIconSetting・・・アイテム取得時のアイコン情報を保管する用
/// 
/// ClassItemSetting　・・・アイテム取得時のアイテム自体の情報を保管する用
/// 
/// この仕組みは全ステージ使いまわすことは前提です
/// 
/// 
/// 【使用できる属性】
/// _ItemGetFlgReturn		指定したItemを持っているかどうか(ポータルを開く時使用するかも)
/// 
/// _ItemSelectFlgReturn	指定したItemを選択しているかどうか(オブジェクトに対する文章処理を行いたい時)
/// ・・・以下のメソッドの使用の際は、（（ぜーーーーーーったい!!））
/// 　　　  視点移動の使用ブール値無効化 と OnPress「タップゲージBool値待ち」処理忘れないように・・・
/// 
/// _ItemDellete			指定したItemを削除したいとき
/// 
/// </summary>

public class ItemManager : MonoBehaviour {

	/// <summary>
	/// Four slots for held items. Icon positions and the select backgrounds are built for exactly
	/// this many.
	/// </summary>
	protected const int ITEM_ICON_COUNT_MAX = 4;

	[HideInInspector]
	public int				ITEM_COUNT_MAX;			// 各ステージごとで、setting(配列のサイズ)に変更して頂ければ

	[HideInInspector]
	public ClassItemIconSetting[]	C_ItemIcon= new ClassItemIconSetting[ITEM_ICON_COUNT_MAX]; // 基本シーン中に実体化して使用する
	[HideInInspector]
	public ClassItemSetting[]		C_Item;					// 基本シーン中に実体化して使用する

	private GameObject 				goZmBg;	//ズームで出てくる背景オブジェクト
	private UISprite				uisZmBg;
	/// <summary>
	/// Stack of earlier overlay depths, one entry per open zoom level; ZoomCount matches its count.
	/// </summary>
	private List<int>				LiZmDepth = new List<int>();
	/// <summary>
	/// One created image per open zoom, newest last; the one under the newest may be hidden.
	/// </summary>
	private List<GameObject>		LiZmObj = new List<GameObject>();
	private int						ZoomCount = 0;	// ズーム中はゲームフッターすべてを表示しないので、そのための必要

	public bool blPlayZoomFlg{ set; get; }	// ズーム中はゲームフッターすべてを表示しないので、そのための確認処理

	private void ZoomLiberation() {
		uisZmBg = null;
		if( null != goZmBg ){
			Destroy( goZmBg );
			goZmBg = null;
		}
	}

	public void ItemManagerOnDestroy() {
		// Goes backward and nulls each slot. After this, the icon slots must not be used until
		// they are built again.
		for (int i = (ITEM_ICON_COUNT_MAX - 1); i >= 0 ; i--) {
			if(null != C_ItemIcon[i].goIconObj){
				Destroy(C_ItemIcon[i].goIconObj);
				C_ItemIcon[i].goIconObj = null;
			}
			if(null != C_ItemIcon[i].goSelectObj){
				Destroy(C_ItemIcon[i].goSelectObj);
				C_ItemIcon[i].goSelectObj = null;
			}
			C_ItemIcon[i]=null;
		}
		for (int i = (ITEM_COUNT_MAX - 1); i >= 0 ; i--) {
			C_Item[i] = null;
		}
		ZoomLiberation();
		while(LiZmObj.Count!=0) {
			Destroy(LiZmObj[LiZmObj.Count-1]);
			// Nulled before RemoveAt, so the list keeps no reference while Destroy is still
			// pending.
			LiZmObj[LiZmObj.Count-1] = null;
			LiZmObj.RemoveAt(LiZmObj.Count-1);
		}

	}

	/// <summary>
	/// アイテムを取得した際の、アイコン初期設定のメソッド
	/// アイコン生成いち、アイコン番号i、アイテム番号i
	/// </summary>
	/// <param name="Icon_Index">アイコン生成位置、アイコン番号情報、</param>
	/// <param name="Item_Index">アイテム番号情報</param>
	private void ItemSetting_ItemGet( int Icon_Index, int Item_Index ){
		C_ItemIcon[Icon_Index].goIconObj 
			= MyLibrary.MyMethod._ObjectInstanceStartRetrun( 
				C_Item[Item_Index].stIconRePas, 
				GC.C_BassGameManager.TfBasePanel6_HedFoot.FindChild("Header"), 
				Vector3.one, 
				C_ItemIcon[Icon_Index].v3IconPosition  );
		C_ItemIcon[Icon_Index].IconUseFlg = true;
		C_Item[Item_Index].boGetFlg = true;
		// Remembers the slot, so deleting or selecting by name can find the icon again.
		C_Item[Item_Index].IconIndex = Icon_Index;
	}

	/// <summary>
	/// アイテム削除の際に使用するメソッド
	/// </summary>
	/// <param name="Icon_Index">アイコン番号情報</param>
	/// <param name="Item_Index">アイテム番号情報</param>
	private void ItemSetting_ItemDellete( int Icon_Index, int Item_Index ){
		// VariableDellete sets IconIndex to 999 but leaves boGetFlg set: _ItemGetFlgReturn still
		// reports the item as got, which keeps the stages from putting a used item back.
		C_Item[Item_Index].VariableDellete();
		Destroy( C_ItemIcon[Icon_Index].goIconObj );
		C_ItemIcon[Icon_Index].goIconObj = null;
		C_ItemIcon[Icon_Index].IconUseFlg = false;
		C_ItemIcon[Icon_Index].SelectSetActive(  false );
	}

	/// <summary>
	/// アイテムを選択されている際の処理
	/// </summary>
	/// <param name="Icon_Index">アイコン番号情報</param>
	/// <param name="Item_Index">アイテム番号情報</param>
	/// <param name="SelectFlg">オンならオン、オフならオフ</param>
	public void ItemSetting_ItemSelect( int Icon_Index, int Item_Index, bool SelectFlg ){
		if( SelectFlg ){	//ON
			C_Item[Item_Index].boChoiceFlg = true;
			C_ItemIcon[Icon_Index].SelectSetActive(  true );
			GC.C_AudioManager._SE_Play("itemselect");
		} else {			//OFF
			C_Item[Item_Index].VariableRefresh();
			C_ItemIcon[Icon_Index].SelectSetActive( false );
		}
	}

	/// <summary>
	/// アイテムを選択しているかどうかを返す
	/// ※アイテムをズームか、アイテム取得演出を行っている最中はfalse
	/// </summary>
	/// <returns><c>true</c> if this instance item select flg return the specified ItemName; otherwise, <c>false</c>.</returns>
	/// <param name="ItemName">Item name.</param>
	public bool _ItemSelectFlgReturn( string ItemName ){
		int Item_Index = ConversionItemNameIndex(ItemName);
		// 999 marks an unknown item name here and in every other lookup.
		if(Item_Index==999){
			return false;
		} else {
			return C_Item[Item_Index].boChoiceFlg;
		}
	}

	/// <summary>
	/// Items the get flg return.　アイテムを持っているかどうかを返すメソッド
	/// </summary>
	/// <returns><c>true</c> if this instance item select flg return the specified ItemName; otherwise, <c>false</c>.</returns>
	/// <param name="ItemName">Item name.</param>
	public bool _ItemGetFlgReturn( string ItemName ){
		int Item_Index = ConversionItemNameIndex(ItemName);
		if(Item_Index == 999){
			return false;
		} else {
			return C_Item[Item_Index].boGetFlg;
		}
	}

	/// <summary>
	/// Items the dellete. アイテムを削除するメソッド
	/// </summary>
	/// <param name="ItemName">Item name.</param>
	public void _ItemDellete( string ItemName ){
		int Item_Index = ConversionItemNameIndex(ItemName);
		// Unknown, never held or already deleted: there is no icon to remove.
		if( Item_Index == 999 || !C_Item[Item_Index].boGetFlg || C_Item[Item_Index].IconIndex == 999 ){ return; }
		int Icon_Index = C_Item[Item_Index].IconIndex;
		ItemSetting_ItemDellete( Icon_Index, Item_Index );
	}

	/// <summary>
	/// BaseIconItemSelectOff. アイテムの選択をfalseするメソッド
	/// </summary>
	private void BaseIconItemSelectOff() {
		for (int i=0; i<ITEM_COUNT_MAX; i++) {
			if( C_Item[i].boZoomFlg ){
				BaseZoomEnd();
			}
			if( C_Item[i].boChoiceFlg ){
				int Icon_Index = C_Item[i].IconIndex;
				ItemSetting_ItemSelect( Icon_Index, i, false );
			}
		}
	}

	
	void Awake () {
		GC.C_ItemManager = this;
	}
	
	void Start () {
		AwakeItemIconSelectBgInstantiate();	//アイテムをとるためのアイコン生成メソッド呼び出し
	}

	/// <summary>
	/// アイテム（この場合はドアキー）を設定する用のメソッド
	/// 
	/// 以下にそのやり方を書くのでコピペとかして使って下さい
	/// 
	/// ・・・もしもアイテムを追加する場合は、ゲーム画面的には表示しないアイテムにした方がいい
	/// 　　　・・・理由：シーンないランタイムオブジェクトでもエディットからの設定は全型共通だから
	/// 
	/// 
	/// ほう/
	/// めんどくせぇなぁ、もう一回全ステージのアイテム作り直すのかぁ
	/// でも、setting(配列のサイズ)でアイテム取得数も配列も自由に変えられるようにしてあるからいいだr…
	/// </summary>
	public void SetItemClass (ClassItemSetting[] SetClass) {
		C_Item = SetClass;
	}


	/// <summary>
	/// Awakes the item icon select background instantiate.
	/// アイコンを生成する、位置を調整
	/// </summary>
	private void AwakeItemIconSelectBgInstantiate() {
		// Runs in Start, so the icon slots do not exist until after every Awake has run.
		for (int i = 0; i < ITEM_ICON_COUNT_MAX; i++) {
			C_ItemIcon[i] = new ClassItemIconSetting();
		}

		//アイテムアイコンを表示する場所を設定 4
		Vector3[] IconPositions = new Vector3[ITEM_ICON_COUNT_MAX] { new Vector3(-254f, 4f, 0), new Vector3(-143, 4, 0), new Vector3(-32, 4, 0), new Vector3(78, 4, 0) };

		//4ブズを決められた場所に生成
		for (int i = 0; i < ITEM_ICON_COUNT_MAX; i++) {
			//アイコン生成
			C_ItemIcon[i].goSelectObj 
				= MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/UI/Pf_IconSelectBg",
				                                           GC.C_BassGameManager.TfBasePanel6_HedFoot.FindChild("Header"),
				                                           Vector3.one,
				                                           IconPositions[i]);

			//アイテム取得済みとして生成されたアイコンのアイテム
			C_ItemIcon[i].SelectSetActive( false );
			//アイテムの初期位置を、各アイコンに代入(配置時に)
			C_ItemIcon[i].v3IconPosition = IconPositions[i];
		}
	}

	/// <summary>
	/// アイテム取得に使用するアイコンのindex番号を返す
	/// </summary>
	/// <returns>The icon get index.</returns>
	private int ItemIconGetIndex(){
		for (int i = 0; i < ITEM_ICON_COUNT_MAX; i++) {
			if( C_ItemIcon[i].IconUseFlg != true ) {
				return i;
			}
		}
		// 999 means all four slots are full.
		return 999;
	}

	private int ConversionItemNameIndex( string ItemName ){
		for (int i = 0; i < ITEM_COUNT_MAX; i++) {
			if( ItemName == C_Item[i].ItemName ) {
				return i;
			}
		}
		
		return 999;
	}

	/// <summary>
	/// アイテムを取得した際のメソッド
	/// 
	/// アイテムアイコンのINdexが、会った場合にアイテムアイコンを生成し、
	///
	/// アイテム取得演出を行う
	/// </summary>
	/// <param name="ItemName">アイテム名</param>
	/// <param name="ZoomFlg">アイテムをすぐにZoomするかしないか</param>
	public bool BaseItemGet( string ItemName, bool ZoomFlg = false) {
		int Item_Index = ConversionItemNameIndex(ItemName);
		int Icon_Index = ItemIconGetIndex();
		// Returns false when the bar is full or the name is unknown; nothing is created in either
		// case.
		if(Icon_Index == 999 || Item_Index == 999)	{
			return false;	//自分の持てるアイテム駒数以下にすること
		}
		ItemSetting_ItemGet( Icon_Index, Item_Index );
		
		if( ZoomFlg ) {
			BaseIconItemZoomSeting( string.Empty, Icon_Index, Item_Index );
		}
		GC.C_AudioManager._SE_Play("item");
		return true;
	}


	/// <summary>
	/// Bases the icon item.
	/// </summary>
	/// <param name="ItemName"></param>
	public void BaseItemIconSelecteOn( string ItemName ) {
		int Item_Index = ConversionItemNameIndex(ItemName);
		int Icon_Index = Item_Index == 999 ? 999 : C_Item[Item_Index].IconIndex;
		if(Icon_Index == 999 || Item_Index == 999) {
			return;
		}
		// The first tap on an item selects it and unselects any other item that is not zoomed. A
		// second tap on the same item opens its zoom.
		if( C_Item[Item_Index].boChoiceFlg == false ){
			for (int i = 0; i < ITEM_COUNT_MAX; i++) {
				if( C_Item[i].boChoiceFlg && !C_Item[i].boZoomFlg ){
					ItemSetting_ItemSelect( C_Item[i].IconIndex, i, false );
				}
			}
			ItemSetting_ItemSelect( Icon_Index, Item_Index, true );
		} else {
			if( !C_Item[Item_Index].boZoomFlg ){
				BaseIconItemZoomSeting( string.Empty, Icon_Index, Item_Index );
			}
		}
	}

	/// <summary>
	/// アイテムのズームをかけて、テキストなどで表示するための工程を展開する
	/// </summary>
	/// <param name="ItemName">アイテム名</param>
	/// <param name="Icon_Index">アイコンindex</param>
	/// <param name="Item_Index">アイテムｉndex</param>
	public void BaseIconItemZoomSeting(string ItemName, int Icon_Index = 999, int Item_Index = 999) {

		// An empty name means the indices passed in are used. An unknown name or an item not held
		// opens nothing.
		if( string.Empty != ItemName ){
			Item_Index = ConversionItemNameIndex( ItemName );
			Icon_Index = Item_Index == 999 || !C_Item[Item_Index].boGetFlg ? 999 : C_Item[Item_Index].IconIndex;
			if( Icon_Index == 999 ){ return; }
		}

		///ズームログがすでにした出現している場合があるので、
		///下の階層のズームがみえないようにズームを下げる
		if( null != uisZmBg ){
			// Closes open zoom levels while the overlay sits at depth 100 or above, so a new item
			// zoom does not cover an older one. Stops when none are left.
			while( MyDataType.ITEM_ICON_ZOOM_DEPTH <= uisZmBg.depth ) {
				if(ZoomCount != 0) {
					BaseZoomEnd();
					if( 0 >= ZoomCount ) {
						break;
					}
				} else {
					break;
				}
			}
		}
		//アイコンを拡大アイコン状態にする
		ItemSetting_ItemSelect(Icon_Index, Item_Index, true);

		//ズームフラグをtrue
		C_Item[Item_Index].boZoomFlg = true;

		//itemズームのテキストを出すが、この時は演出を出さないように
		GC.C_TalkingManager.TalkingStart( C_Item[Item_Index].stTextTag, true );

		//表示するが、演出はしない

		if( C_Item[Item_Index].boChoiceFlg ) {
			// The item was just selected above, so this branch is the one normally taken.
			BaseZoomStart(  C_Item[Item_Index].stZoomRePas, MyDataType.ITEM_ICON_ZOOM_DEPTH, string.Empty, string.Empty );
		} else {
			//演出を見せたいわけじゃないが、アイテムがなかった場合は、
			BaseZoomStart(  C_Item[Item_Index].stZoomRePas, MyDataType.ITEM_ICON_ZOOM_DEPTH, "baseItemGet", C_Item[Item_Index].ItemName );
		}
	}

	/// <summary>
	/// アイテムズームを行うメソッド
	/// アイテムズームを行うわれるProject内のすべてのComponentはこれを呼び出し
	/// 自分で直接記述する必要はない
	/// 
	/// </summary>
	/// <param name="ResPas"> 背景の画像リソース </param>
	/// <param name="functionName"> 背景をタップした時に呼ばれるメソッド。widgetのSetOnClickを参照          </param>
	/// <param name="strArgument"> 背景をタップした持に上のメソッドに渡す引数。widgetのSetOnClickを参照  </param>
	public void BaseZoomStart( string ResPas, int depth, string functionName ="", string strArgument ="" ) {

		if( ! this.blPlayZoomFlg ) {
			/// ズームが有効化されたら、関係ないタグを表示するためのBassGameManagerBoolを有効に
			GC.C_BassStage.Bass_ZoomInit();
		}

		GC.C_BaseViewManager._Footer_Change( "ZoomIn" );	// フッター部のボタンを表示するメソッド コールバック
		GC.C_BassGameManager.boTalkFlg = true;
		blPlayZoomFlg =true;
		GC.C_BassGameManager.TfBasePanel3_Zm.gameObject.SetActive( true );

		//ズームがONの際ズームし続けた場合
		if(ZoomCount!=0){
			// Opening at the same depth replaces the top level. Going deeper from an item zoom at
			// 100 hides the image under it.
			if(depth == uisZmBg.depth ){
				BaseZoomEnd();
			} else {
				if( uisZmBg.depth == MyDataType.ITEM_ICON_ZOOM_DEPTH && depth > uisZmBg.depth) {
					LiZmObj[LiZmObj.Count-1].SetActive( false );
				}
			}
		}
		/// ここから下はズームが一つも実体化がいないときしに行う、前後関係の処理
		if( ZoomCount == 0 ) {
			goZmBg = MyMethod._ObjectInstanceStartRetrun( "GameMain/ItemZoom/Overlay", GC.C_BassGameManager.TfBasePanel3_Zm );
			uisZmBg = goZmBg.GetComponent<UISprite>();
			uisZmBg.depth = depth;
		}
		if( !goZmBg.activeSelf ){
			goZmBg.SetActive( true );
		}


		// Only a first zoom or a deeper one adds a level. For example, if the depth goes 100 then
		// 120, LiZmDepth holds 100 and 100 and the overlay is at 120.
		if( (ZoomCount == 0) || ( depth > uisZmBg.depth ) ){
			LiZmDepth.Add( uisZmBg.depth );
			ZoomCount++;
			uisZmBg.depth = depth;
		}
		
		/// ゲームオブジェクトをそれぞれ生成していってます。
		GameObject goImage = MyMethod._ObjectInstanceStartRetrun( ResPas, GC.C_BassGameManager.TfBasePanel3_Zm );
		// The image sits one above the overlay, so it draws over the dark background.
		MyMethod._setDepth( ref goImage,  depth + 1);
		if( string.Empty != functionName ) {
			MyMethod._setGbm( ref goImage, functionName, strArgument );
		}
		LiZmObj.Add(goImage);
		goImage = null;
	}

	/// <summary>
	/// ズーム終了 関数　	Soloでズームを一つ分戻し、　
	/// 							　ALLで全てのズームを戻す
	/// </summary>
	/// <param name="Mode">モード  "Solo" or "ALL"</param>
    public void BaseZoomEnd(string Mode = "Solo") {

        // An overlay at 100 means an item zoom, so the zoomed items are unselected.
        if (uisZmBg.depth == MyDataType.ITEM_ICON_ZOOM_DEPTH) {
            for (int i = 0; i < ITEM_COUNT_MAX; i++) {
                if (C_Item[i].boZoomFlg) {
                    ItemSetting_ItemSelect(C_Item[i].IconIndex, i, false);
                }
            }
        }

		switch (Mode) {
		case "Solo":
			if(ZoomCount!=0) {
				// Takes the largest saved depth and then removes the last entry. This works
				// because entries are added in rising order.
				uisZmBg.depth = LiZmDepth.Max();
				LiZmDepth.RemoveAt(LiZmDepth.Count-1);
				ZoomCount--;

				if(LiZmObj.Count!=0) {
					Destroy(LiZmObj[LiZmObj.Count-1]);
					LiZmObj[LiZmObj.Count-1] = null;
					LiZmObj.RemoveAt(LiZmObj.Count-1);
					if(LiZmObj.Count!=0) {
						LiZmObj[LiZmObj.Count-1].SetActive(true);
					}
				}
			}
		break;
		case "ALL":
			if(ZoomCount!=0) {
				uisZmBg.depth = LiZmDepth.Min();
				LiZmDepth.Clear();
				ZoomCount = 0;
			}
			while(LiZmObj.Count!=0) {
				Destroy(LiZmObj[LiZmObj.Count-1]);
				LiZmObj[LiZmObj.Count-1] = null;
				LiZmObj.RemoveAt(LiZmObj.Count-1);
			}
		break;
        default:
            Debug.Log("もぅ…" + Mode + "←こんな変数はいらないよぉ/// ぷんぷん");
                break;
		}


        // The last level has closed: the zoom flag clears and the footer and the item selection
        // are restored.
        if (ZoomCount <= 0) {
            blPlayZoomFlg = false;
            GC.C_BassStage.Bass_ZoomSwitch();
            BaseIconItemSelectOff();    // ゲームフッターの球を元の見て欲しい配置にもどす機声行うメソッド
            // When a talk is active, the footer is switched in the block below instead of here.
            if (!GC.C_BassGameManager.boTalkFlg) {
                GC.C_BaseViewManager._Footer_Change("ViewMove");
            }
            ZoomLiberation();
        }
		


        if (GC.C_BassGameManager.boTalkFlg) {    //ズーム戻す際に点滅とか消したりするデータをリセットする
            if (ZoomCount <= 0) {
                GC.C_BaseViewManager._Footer_Change("ViewMove");
            }
            GC.C_TalkingManager.TalkingEnd();
        } else {
        	Resources.UnloadUnusedAssets();
        }
    }
}
