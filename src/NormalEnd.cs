/*
 * Sets up the normal ending screen and rewires one GameButtonManager as the player goes through
 * it. On the first clear it records the clear in the save data and marks FastEnd, so the first
 * press shows an extra element with a sound. A later press returns to the title. Without a first
 * clear, the button is pointed straight at the title load.
 */
using UnityEngine;

public class NormalEnd : MonoBehaviour {
	public GameObject[] goObj;
	[SerializeField]
	GameButtonManager bg2_Gbm;
	float fTextFinishTime = 18f;

	bool FastEnd = false;
	// Use this for initialization
	void Awake () 
	{
		// goObj needs at least five entries: three shown at once and two revealed later by
		// normalEndBgChange and ButtonPush2.
		int i = 0;

		//ボタンと黒い画
		goObj [i++].SetActive (true);
		goObj [i++].SetActive (true);
		goObj [i++].SetActive (true);

		//後から出る。画像とあとで出るコメント
		goObj [i++].SetActive (false);

		goObj [i].SetActive (false);


		// A '0' in slot 0 of StageData means this ending has not yet been recorded, so the extra
		// step is armed and '1' is saved to block it next time.
		if ('0' == GC.C_GameDataManager._ReturnGameOnlyData ("StageData", 0)) {
			GC.C_AudioManager._SE_SetData ("tuika");
			FastEnd = true;
			GC.C_GameDataManager._SAVEGameDate("StageData" , 0 , '1');
			GC.C_GameDataManager.GameOneClear = true;
		}
	}	

	public void normalEndBgChange(){
		goObj [3].SetActive (true);
	}
	
	public void ButtonPush2()
	{
		// The flag is closed here and only reopened by ButtonPush or ButtonChengApp, which
		// retarget the button first.
		BtnActController.MsButtonFlg = false;
		goObj [4].SetActive (true);
		GC.C_AudioManager._SE_Play ("tuika");
	}

	public void ButtonPush()
	{

		if(FastEnd)
		{
			bg2_Gbm.TargetType = GameButtonManager.enumTargetType.GameMainPanel;
			bg2_Gbm.functionName = "ButtonPush2";
			// The button now sends ButtonPush2 to the GameMainPanel-tagged object, and the flag is
			// reopened so the next press is accepted.
			BtnActController.MsButtonFlg = true;
		}else
		{
			ButtonChengApp();		
		}
	}
	
	public void ButtonChengApp()
	{
		bg2_Gbm.TargetType = GameButtonManager.enumTargetType.AppManager;
		bg2_Gbm.functionName = "AppLoadTitle";
		BtnActController.MsButtonFlg = true;
	}
}
