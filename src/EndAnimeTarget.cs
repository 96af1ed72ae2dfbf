using UnityEngine;

/// <summary>
/// End anime target.
/// </summary>
public class EndAnimeTarget : MonoBehaviour {

	/// <summary>
	/// An empty string skips the stage callback, but a null value would throw on Length.
	/// </summary>
	public string stEndEvent;
	public bool blDestroyFlg = true;
	/// <summary>
	/// Aニメーション終了後の状態処理
	/// 順番の関係から、stEndEvent内でDestroyObjectを行ってはいけない
	/// </summary>
	public void EndEvent() {
		// The event is sent before the object is destroyed, which is why the handler must not
		// destroy this object itself.
		if( stEndEvent.Length!= 0 ){
			GC.C_BassStage.Bass_GameAnimationEnd( stEndEvent );
		}
		if( blDestroyFlg ){
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// エフェクト削除用の関数
	/// </summary>
	/// <param name="EndEvent">End event.</param>
	public void EndEvent_SetString( string EndEvent )
	{
		GC.C_BassStage.Bass_GameAnimationEnd( EndEvent );
		Destroy(gameObject);
	}
}
