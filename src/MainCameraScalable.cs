/*
 * On Awake, fits the main camera's viewport to a 9:16 area centred on the screen, adding bars
 * above and below or at the sides.
 */
using UnityEngine;

public class MainCameraScalable : MonoBehaviour {

	public Camera camera;

	private float m_Width_Aspect = 9;

	private float m_Height_Aspect = 16;

	void Awake() 
	{
		CameraSizeChanging();
	}

	void CameraSizeChanging() {

		if (null == camera) 
		{
			camera = GameObject.FindWithTag ("MainCamera").GetComponent<Camera> ();
		}
		Rect _rect = calcAspect(m_Width_Aspect , m_Height_Aspect);
		camera.rect = _rect;
	}
	
	Rect calcAspect(float width , float height) {

		float _aspect = width/height;//16:9アスペクト比

		float _screenAspect = (float)Screen.width/(float)Screen.height; 

		// 16:9 に対して、実機のアスペクト比が何倍になっているか計算

		float _changeAspect = _screenAspect;

		// Ratio of the screen aspect to 9/16 = 0.5625; a 1080x2340 screen gives 0.4615 / 0.5625 ≈
		// 0.82, so the rect gets height 0.82 and y ≈ 0.09.
		_changeAspect = _changeAspect / _aspect;
		
		Rect _rect = new Rect(0,0,1,1);

		if ( 1.0f > _changeAspect ) {//実機が16:9より縦長

			_rect.x = 0;
			_rect.y = (1f-_changeAspect)/2f;
			_rect.width = 1;
			_rect.height = _changeAspect;

		}else{ //実機が16:9より横長
			
			float _tmpWidth = 1 / _changeAspect;
			_rect.x = (1f-_tmpWidth) / 2f;
			_rect.y = 0;
			_rect.width = _tmpWidth;
			_rect.height = 1;
		}
		return _rect;
	}
}
