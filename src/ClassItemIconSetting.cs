using UnityEngine;

/// <summary>
/// Class item icon setting.
/// </summary>
public class ClassItemIconSetting
{
	/// <summary>
	/// The icon shown in the header when the item is picked up; null while the slot is empty.
	/// </summary>
	public GameObject goIconObj{ set; get; }    // アイテム取得時にフッター部に生成するオブジェクトへのパス
	public GameObject goSelectObj{ set; get; }
	public Vector3 v3IconPosition{ set; get; }  // アイテム取得時に生成するアイテムアイコンの場所を取得しておく

	public bool IconUseFlg{ set; get; }  // アイテムアイコンの箱を使用するか

	public void SelectSetActive( bool Activflg = true )
	{
		// goSelectObj must already exist, which it does after ItemManager.Start.
		goSelectObj.SetActive( Activflg ); // Activflgがfalseなら、見えなくする
	}
}
