/*
 * Runs the stage 7 valve puzzle. Four valves, each drawn by a pair of goObject slots, sit at
 * positions 0–6 stored in GC.C_BassStage.st7_valvePosA. Start turns each pair to its stored
 * position. A tap advances that valve and starts BoiraAnime, which chains rotate, shake and check
 * steps through iTween oncomplete callbacks. The puzzle is solved when the positions read 2, 3, 1,
 * 4.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using MyLibrary;
using System;

public class bg12 : Bass_Bg {
	// 設定されている場所にあったらクリア
	int[] PosZ =  new int[]{2,3,1,4};
	/// <summary>
	/// Index is the first goObject slot of the valve being animated; its pair is Index and Index +
	/// 1.
	/// </summary>
	int Index;
	// Use this for initialization
	void Start ()
	{
		int j = 0;
		int i = 0;
		// Slots 2k and 2k + 1 both take valve k's position, with each step worth -45 degrees. For
		// example, position 3 gives -135.
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i++] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i++] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i++] * -45);
		goObject[j++].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i] * -45);
		goObject[j  ].transform.localRotation = Quaternion.Euler(0.0f, 0.0f, GC.C_BassStage.st7_valvePosA[i] * -45);
	}

	
	protected override void ObjectEvent(string EventName)
    {
	    if(GC.C_BassGameManager.IntNowStageNo != 7) return;
        switch(EventName)
        {
		case "Valve_1":
			GC.C_AudioManager._SE_Play("valve");
			Index = 0;
			// Positions cycle 0..6 and wrap from 6 to 0. That wrap is the only step that triggers
			// the reverse turn.
			GC.C_BassStage.st7_valvePosA[0] = GC.C_BassStage.st7_valvePosA[0] < 6 ? GC.C_BassStage.st7_valvePosA[0] += 1 : 0;
			if(GC.C_BassStage.st7_valvePosA[0] != 0)
			{
				// 通常回転
				BoiraAnime("Start");
			}
			else
			{
				// 再回転
				BoiraAnime("StartR");
			}
			break;
		case "Valve_2":
			GC.C_AudioManager._SE_Play("valve");
			Index = 2;
			GC.C_BassStage.st7_valvePosA[1] = GC.C_BassStage.st7_valvePosA[1] < 6 ? GC.C_BassStage.st7_valvePosA[1] += 1 : 0;
			if(GC.C_BassStage.st7_valvePosA[1] != 0)
			{
				// 通常回転
				BoiraAnime("Start");
			}
			else
			{
				// 再回転
				BoiraAnime("StartR");
			}
			break;
		case "Valve_3":
			GC.C_AudioManager._SE_Play("valve");
			Index = 4;
			GC.C_BassStage.st7_valvePosA[2] = GC.C_BassStage.st7_valvePosA[2] < 6 ? GC.C_BassStage.st7_valvePosA[2] += 1 : 0;
			if(GC.C_BassStage.st7_valvePosA[2] != 0)
			{
				// 通常回転
				BoiraAnime("Start");
			}
			else
			{
				// 再回転
				BoiraAnime("StartR");
			}
			break;
		case "Valve_4":
			GC.C_AudioManager._SE_Play("valve");
			Index = 6;
			GC.C_BassStage.st7_valvePosA[3] = GC.C_BassStage.st7_valvePosA[3] < 6 ? GC.C_BassStage.st7_valvePosA[3] += 1 : 0;
			if(GC.C_BassStage.st7_valvePosA[3] != 0)
			{
				// 通常回転
				BoiraAnime("Start");
			}
			else
			{
				// 再回転
				BoiraAnime("StartR");
			}
			break;
		}
	}

	public void BoiraAnime(string Type)
	{
		Hashtable ht = new Hashtable();
		switch(Type)
		{
		// Each forward step turns both objects -45 degrees in 0.3 s. Talk and buttons stay blocked
		// until End_2.
		case "Start":
			GC.C_BassGameManager.boTalkFlg = true;
			BtnActController.MsButtonFlg = false;
			GC.C_BaseViewManager._Footer_Change(string.Empty, string.Empty, string.Empty);
			
			ht.Add("Time", 0.3f);
		    ht.Add("z", -45);
		    ht.Add("islocal", true);
		    ht.Add("easetype", iTween.EaseType.linear);
			iTween.RotateAdd(goObject[Index], ht);
			// The callback keys are added only after the first RotateAdd call, so the End step is
			// requested through the second object's tween.
			ht.Add("oncomplete", "BoiraAnime");
			ht.Add("oncompleteparams", "End");
			ht.Add("oncompletetarget", gameObject);
			iTween.RotateAdd(goObject[(Index + 1)], ht);
			break;
		case "StartR":
			GC.C_BassGameManager.boTalkFlg = true;
			BtnActController.MsButtonFlg = false;
			GC.C_BaseViewManager._Footer_Change(string.Empty, string.Empty, string.Empty);
			
			ht.Add("Time", 0.9f);
		    // From position 6, six -45 degree steps have turned the pair to -270, so +270 over 0.9
		    // s brings it back to 0.
		    ht.Add("z", 270);
		    ht.Add("islocal", true);
		    ht.Add("easetype", iTween.EaseType.linear);
			iTween.RotateAdd(goObject[Index], ht);
			ht.Add("oncomplete", "BoiraAnime");
			ht.Add("oncompleteparams", "End");
			ht.Add("oncompletetarget", gameObject);
			iTween.RotateAdd(goObject[(Index + 1)], ht);
			break;
		case "End":
			ht.Add("Time", 0.3f);
		    ht.Add("z", 10f);
		    ht.Add("islocal", true);
		    ht.Add("easetype", iTween.EaseType.linear);
		    ht.Add("oncomplete", "BoiraAnime");
			ht.Add("oncompleteparams", "End_2");
			ht.Add("oncompletetarget", gameObject);
			// End shakes only the first object of the pair, then calls End_2.
			iTween.ShakeRotation(goObject[Index], ht);
			break;
		case "End_2":
			iTween.Stop(gameObject);
			// A solved board hands off to the steam animation and leaves input blocked here.
			// Otherwise talk, buttons and the current footer are restored.
			if(GC.C_BassStage.st7_valvePosA.SequenceEqual(PosZ))
			{
				GC.C_BassStage.Bass_GameAnimationEnd("bg12_SteamAnime");
			}
			else
			{
				GC.C_BassGameManager.boTalkFlg = false;
				BtnActController.MsButtonFlg = true;
				GC.C_BaseViewManager._Footer_Change(GC.C_BaseViewManager._stNawFooterType, string.Empty, string.Empty);
			}
			break;
		}
		ht = null;
	}
}
