/*
 * Steps through the true-ending display by switching six goObj slots. Awake shows slots 0–2, hides
 * slots 3–5, and disables buttons and the finish collider. The public calls then swap slots in
 * turn, and ButtonPush hides slots 0–4 and enables buttons and the finish collider.
 */
using UnityEngine;
using System.Collections;

public class TrueEnd : MonoBehaviour
{
	public GameObject[] goObj;
	public BoxCollider Fin_BoxC;
	public TweenAlpha TwA_Text1;
	
	int PingCount;
	void Awake()
	{
		Fin_BoxC.enabled = false;
		BtnActController.MsButtonFlg = false;
		int i = 0;
		goObj[i++].SetActive(true);
		goObj[i++].SetActive(true);
		goObj[i++].SetActive(true);
		goObj[i++].SetActive(false);
		goObj[i++].SetActive(false);
		goObj[i++].SetActive(false);
	}
	
	
	public void TrueEndViewText_1()
	{
		goObj[0].SetActive(false);
		goObj[3].SetActive(true);
	}
	
	public void WaiteBg1()
	{
		// PingCount lets only the first call start the 10 s wait. Later calls do nothing.
		if(PingCount == 0)
		{
			StartCoroutine("IE_waitBg1");
			PingCount = 1;
		}
	}
	
	IEnumerator IE_waitBg1()
	{
		yield return new WaitForSeconds(10.0f);
		TwA_Text1.delay = 0;
		TwA_Text1.PlayReverse();
	}
	
	public void TextView()
	{
		goObj[1].SetActive(false);
		goObj[2].SetActive(false);
		goObj[4].SetActive(true);
	}

	public void TrueEndBgChange()
	{
		goObj[5].SetActive(true);
	}
	
	public void ButtonPush()
	{
		int i = 0;
		goObj[i++].SetActive(false);
		goObj[i++].SetActive(false);
		goObj[i++].SetActive(false);
		goObj[i++].SetActive(false);
		// Slot 5, shown by TrueEndBgChange, stays active.
		goObj[i].SetActive(false);
		BtnActController.MsButtonFlg = true;
		Fin_BoxC.enabled = true;

	}

}
