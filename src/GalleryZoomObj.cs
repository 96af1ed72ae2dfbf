/*
 * Controls a zoomed gallery image with a two-step counter. The first ZoomIn_Out call only
 * re-enables buttons, and the second destroys the object, unloads unused assets and re-enables
 * them. CloasZoomObj disables buttons and plays the scale tween backwards.
 */
using UnityEngine;

public class GalleryZoomObj : MonoBehaviour
{
	TweenScale TwS;
	int Count;

	void Awake()
	{
		TwS = GetComponent<TweenScale>();
	}
	
	public void ZoomIn_Out()
	{
	    switch(Count)
		{
		case 0:
			Count = 1;
			BtnActController.MsButtonFlg = true;
			break;
		case 1:
			Destroy(gameObject);
			Count = 0;
			Resources.UnloadUnusedAssets();
			BtnActController.MsButtonFlg = true;
			break;
		}
	}
	
	void CloasZoomObj()
	{
		BtnActController.MsButtonFlg = false;
		GC.C_AudioManager._SE_Play("button");
		TwS.PlayReverse();
	}
}
