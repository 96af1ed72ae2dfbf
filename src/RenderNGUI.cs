using UnityEngine;

/// <summary>
/// Raises this renderer's material draw order so it draws among or above NGUI panels.
/// </summary>
public class RenderNGUI : MonoBehaviour{
	

	/// <summary>
	/// ターゲットのレンダーキュー.
	/// </summary>
	[SerializeField]
	int _RenderQueue = 4000;
	
	void Start () {
		
		// このコンポーネントが設定されている GameObject の Renderer の material の renderQueue を
		// _RenderQueue パラメータの値に置き換え.
		renderer.material.renderQueue = _RenderQueue;
	}
}
