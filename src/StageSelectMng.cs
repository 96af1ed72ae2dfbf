/*
 * Runs the stage select screen: Start fades out a black overlay, locks stage buttons past the
 * saved progress, registers two sound effects and plays the "stagebgm" music, which OnDestroy
 * removes.
 */
using UnityEngine;
using System.Collections;

public class StageSelectMng : MonoBehaviour {
	public GameObject goMainPanel;
	public GameObject[] goStages;


	void OnDestroy()
	{
		GC.C_AudioManager._BGM_Destroy ("stagebgm");

	}
	void Awake()
	{
		BtnActController.MsButtonFlg = true;

	}

	void Start () {
		StartCoroutine(WaitForBlackOut());
		// Assumes at least ten goStages entries. Stage i opens while i is below the latest stage
		// value; with 3, stages 0 to 2 show stage01 to stage03 and the rest are locked with their
		// colliders off.
		for (int i=0; i <10; i++) {

			if (i >=  GC.C_GameDataManager._IntReturnLatestStageData()) {
				goStages[i].GetComponent<UISprite>().spriteName ="stage_lock";
				goStages[i].GetComponent<BoxCollider>().enabled=false;
			}else{
				goStages[i].GetComponent<UISprite>().spriteName = "stage"+(i+1).ToString("00");

			}
		}
		GC.C_AudioManager._SE_SetData (Load_AudioList.st00_SE_start, false, 1f, false);
        GC.C_AudioManager._SE_SetData(Load_AudioList.st00_SE_button, false, 1f, false);

     
       //BGMセット
		GC.C_AudioManager._BGM_SetData("stagebgm", false,0.4f, true);

				//BGM再生
				GC.C_AudioManager._BGM_Play("stagebgm");

	}

	protected IEnumerator WaitForBlackOut(){
		//黒背景Prefabの生成
		GameObject goBlackIn = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/BlackIn", this.goMainPanel.transform);
		//生成直後のBlackOutをフェードアウトさせます。
		MyLibrary.MyMethod._setTweenAlpha (ref goBlackIn, string.Empty, 1.3f, 1f, 0f);
		//フェードが終わるまで待ちます。
		yield return new WaitForSeconds (2f);
		//黒背景の削除
		GameObject.Destroy (goBlackIn);
		// The 2 s wait outlasts the 1.3 s fade, so the overlay is destroyed only after it is fully
		// transparent.
		goBlackIn = null;
	}
}
