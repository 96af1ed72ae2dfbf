/*
 * On Awake, shifts the main panel, header and footer when the UIRoot maximum height exceeds the
 * screen height in pixels.
 */
using UnityEngine;

public class NGUI_PanelScalable : MonoBehaviour {

	private float Screen_Hight;
	private float Max_Hight;
	private float Min_Hight;
	private float Set_Hight;

	public UIRoot C_UIRoot;

	public Transform tfMainPanel;
	public Transform tfHeaderBar;
	public Transform tfFooterBar;

	public int manualWidth = 960;
	public int manualHeight = 1136;

	void Awake()
	{
		// 現在の画面の高さ
		Screen_Hight = Screen.height;
		//UIRootの大きさを取る
		Max_Hight = C_UIRoot.maximumHeight;
		Min_Hight = C_UIRoot.minimumHeight;
		
		float _changeAspect = (float)(960 * manualWidth) / (float)(640 * manualHeight);

		Debug.Log(960/manualHeight * manualWidth);
		Debug.Log((float)manualWidth/(float)(manualWidth + manualHeight));

		float heightPer = 640.0f / 1136.0f;  // アスペクト比 640:1136
		float maxheightPer = 1.0f;  // 表示したい最小のエリアの高さ

		// アスペクト比で縮小後の高さ
		float currentHeight = 0.0f;
		if (heightPer > maxheightPer) {
			// 高さを基準に, 縮小
			currentHeight = maxheightPer / heightPer;
			Debug.Log ("(1-changeAspect)*0.5f"+((1-currentHeight) *0.5f));
		}
		else {
			// 横を基準に, 縮小
			currentHeight = heightPer / maxheightPer;
			Debug.Log ("(1-changeAspect)*0.5f"+((1-currentHeight) *0.5f));
		}

		Debug.Log(Max_Hight / Min_Hight*13);

		// For example, a maximum height of 1136 on a 960-pixel screen gives Set_Hight 176, so the
		// main panel moves to y 88 and the header drops by 176.
		if(Max_Hight > Screen_Hight)
		{
			//計算してUIロレに見合うように繰り上げ
			Set_Hight = Max_Hight - Screen_Hight;

			//解像度が大きすぎるのでヘッダーとフッター補正した時に均等にずらすの為にUiRootの位置を補正

			//ユーザーの解像度に対して足りてない長さの題の半分だけ上に余白ができるのでそれを補正
			tfMainPanel.localPosition = new Vector3(0,Set_Hight/2,0);
			//ヘッダーとフッター補正した時に均等にずらすの為にUiRootの位置を補正
			tfHeaderBar.localPosition = new Vector3(0,tfHeaderBar.localPosition.y - (Set_Hight),0);
			// The footer moves down by a fixed 13 units, not by Set_Hight.
			tfFooterBar.localPosition = new Vector3(0,tfFooterBar.localPosition.y - 13,0);
		}
	}
}
