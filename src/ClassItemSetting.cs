using UnityEngine;

/// <summary>
/// 
/// アイテム情報の箱クラス
///
/// ※ゲームの都合上、歩いて行ける場所にズームでできるアイテムは2つ以下にしてください。
/// 
/// ※必要であれば、後は適当に理解して素晴らしい変更、追記をお願いいたします  
/// 
/// </summary>
public class ClassItemSetting {
	/// <summary>
	/// Data for one stage item. Lookups match ItemName exactly, so names should not repeat.
	/// </summary>
	public string ItemName{ set; get; }	//アイテムの名前  アイテム取得系を使う際に必要

	/// <summary>
	/// アイテムのズームの際に必要にあるリソースパス
	/// </summary>
	public string stZoomRePas{ set; get; }

	/// <summary>
	/// アイテム取得時に生成するリソースパス
	/// </summary>
	public string stIconRePas{ set; get; }


	/// <summary>
	/// ズームしてテキストを出すならオンによくアルと思うと
	/// 
	/// ※後にzoomメソッドの使用は禁止に言う自由に関わらせると、悪くなる可能性もあるから
	/// </summary>
	public string stTextTag{ set; get; }
	
	/// <summary>
	/// Gets or sets the index of the icon.
	/// </summary>
	/// <value>The index of the icon.</value>
	public int IconIndex{ set; get; }
	
	/// <summary>
	/// Gets or sets the name of the icon function.
	/// </summary>
	/// <value>The name of the icon function.</value>
	public string IconFunctionName{ set; get; }
	
	/// <summary>
	/// Gets or sets the icon string argument.
	/// </summary>
	/// <value>The icon string argument.</value>
	public string IconStrArg{ set; get; }
	
	/// <summary>
	/// Gets or sets the icon int argument.
	/// </summary>
	/// <value>The icon int argument.</value>
	public int IconIntArg{ set; get; }

	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="ClassItemSetting"/> item get flg.
	/// </summary>
	/// <value><c>true</c> if item get flg; otherwise, <c>false</c>.</value>
	public bool boGetFlg{ set; get; }	//子の属性を所持しているか   
	
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="ClassItemSetting"/> item choice flg.
	/// </summary>
	/// <value><c>true</c> if item choice flg; otherwise, <c>false</c>.</value>
	public bool boChoiceFlg{ set; get; }	//アイテムが選択されているか
	
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="ClassItemSetting"/> item select flg.
	/// </summary>
	/// <value><c>true</c> if item select flg; otherwise, <c>false</c>.</value>
	public bool boZoomFlg{ set; get; }	//ズーム中であるか



	/// <summary>
	/// Clears selection and zoom but keeps ownership and the slot, so the icon stays in the bar.
	/// </summary>
	public void VariableRefresh() {
		boChoiceFlg = false;	//fal...
		boZoomFlg = false;	//fal...
	}

	/// <summary>
	/// Also drops the slot index. boGetFlg is left as it was.
	/// </summary>
	public void VariableDellete() {
		IconIndex = 999;	//999
		boChoiceFlg = false;	//fal...
		boZoomFlg = false;	//fal...
	}
}
