/*
 * Runs the gallery screen. Awake starts a fade from a black overlay and enables buttons. Start
 * shows each entry whose flag in the saved Gallery string is '1' and starts the gallery BGM, which
 * OnDestroy releases. seeGallery disables buttons and opens the zoom prefab numbered by its
 * argument.
 */
using UnityEngine;
using System.Collections;

public class GalleryMng : MonoBehaviour
{
	GameObject goGalleryObj;
	public GameObject[] goNumbers;

	void Awake()
	{
		StartCoroutine( WaitForBlackIn() );
		BtnActController.MsButtonFlg = true;
	}
	
	void OnDestroy()
	{
		GC.C_AudioManager._BGM_Destroy(new string[]{"gallery"});
	}
	// Use this for initialization
	void Start ()
	{
		string value = GC.C_GameDataManager._ReturnGameData("Gallery");
		// Character i of the saved string controls goNumbers[i]. Any character other than '1'
		// hides that entry.
		for(int i = 0; i < value.Length; i++)
		{
			if(value[i] == '1')
			{
				goNumbers[i].SetActive(true);
			}
			else
			{
				goNumbers[i].SetActive(false);
			}
		}
		
		GC.C_AudioManager._SE_SetData("button", false, 1.0f, false);
		GC.C_AudioManager._BGM_SetData("gallery", false, 1.0f, true);

		GC.C_AudioManager._BGM_Play("gallery");
	}

	IEnumerator WaitForBlackIn()
	{
		GameObject goBlackIn = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/BlackIn", gameObject.transform);
		MyLibrary.MyMethod._setTweenAlpha(ref goBlackIn, string.Empty, 1.3f, 1.0f, 0.0f);

		yield return new WaitForSeconds(2.0f);

		Destroy(goBlackIn);
		goBlackIn = null;
	}

	void seeGallery(int OpenNo)
	{
		// Buttons stay off until GalleryZoomObj.ZoomIn_Out turns them back on.
		BtnActController.MsButtonFlg = false;
		GC.C_AudioManager._SE_Play("button");
		//ZoomGallery
		MyLibrary.MyMethod._ObjectInstanceStart("Prefabs/GalleryZm/ZoomGallery" + OpenNo.ToString(), gameObject.transform);
	}
}
