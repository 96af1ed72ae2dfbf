/*
 * Drives background 10: a duct lid and three drawers whose state is kept in flags on
 * GC.C_BassStage. Start restores the lid and drawers from those flags. ObjectEvent flips the flags
 * on taps and routes duct taps to Bass_bg10_ZoomDuct. In stage 9 it keeps a key-block object
 * present only while drawer 3 is open and that key is untaken. OnDestroy removes the spawned
 * objects.
 */
using UnityEngine;
using System;

public class bg10 : Bass_Bg {

	GameObject bg10_nurse;
	GameObject st10_BlockKey;
	GameObject goSt00_Diary;

	void Start ()
	{
		if(GC.C_BassStage.bl_bg10_DaktFutaOpen)
		{
			goObject[0].SetActive(false);
		}
		if(GC.C_BassStage.bl_bg10_Hikidasi_1_Open)
		{
			goObject[1].SetActive(true);
		}
		if(GC.C_BassStage.bl_bg10_Hikidasi_2_Open)
		{
			goObject[2].SetActive(true);
		}
		if(GC.C_BassStage.bl_bg10_Hikidasi_3_Open)
		{
			goObject[3].SetActive(true);
			// The key block is spawned only in stage 9, while the second key block has not been
			// taken.
			if(GC.C_BassGameManager.IntNowStageNo == 9 && !GC.C_BassStage.bl_st9_KeyblockGet_2 && null == st10_BlockKey)
			{
				st10_BlockKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage09/st9_bg1_KeyBlock_02", GC.C_BassGameManager.TfBasePanel1_Vies);
			}
		}
	}

	void OnDestroy()
	{
	    if(null != bg10_nurse){Destroy(bg10_nurse);bg10_nurse = null;}
		if(null != st10_BlockKey){Destroy(st10_BlockKey);st10_BlockKey = null;}
		if(null != goSt00_Diary){Destroy(goSt00_Diary);goSt00_Diary = null;}
	}
	

	protected override void ObjectEvent(string EventName)
    {
		switch(EventName)
		{
		case "DaktFuta":
			// The duct reacts only when all three drawers are open. With the lid still on, it
			// zooms to the lid. After the lid is off, it zooms in only in stage 7 before the
			// boiler opens, or in stage 8 and later. For example, stage 7 with the boiler open
			// does nothing.
			if(GC.C_BassStage.bl_bg10_Hikidasi_1_Open && GC.C_BassStage.bl_bg10_Hikidasi_2_Open && GC.C_BassStage.bl_bg10_Hikidasi_3_Open)
			{
				if(!GC.C_BassStage.bl_bg10_DaktFutaOpen)
				{
					GC.C_BassStage.Bass_bg10_ZoomDuct("DaktFuta");
				}
				else if(GC.C_BassGameManager.IntNowStageNo == 7 && !GC.C_BassStage.blFloor0OpenBoiler)
				{
					GC.C_BassStage.Bass_bg10_ZoomDuct("Zoom");
				}
				else if(8 <= GC.C_BassGameManager.IntNowStageNo)
				{
					GC.C_BassStage.Bass_bg10_ZoomDuct("Zoom");
				}
			}
			else
			{
				//　まだだめ
				if(!GC.C_BassStage.bl_bg10_DaktFutaOpen)
				{
					// When a drawer is closed, the hint talk plays only while the lid is still on.
					GC.C_TalkingManager.TalkingStart("st0_16", false);
				}
			}
			break;
		case "DaktFuta_Toru":
			// Removing the lid is one-way: the flag is never cleared here, and Start hides slot 0
			// again from that flag.
			if(!GC.C_BassStage.bl_bg10_DaktFutaOpen)
			{
				goObject[0].SetActive(false);
				GC.C_BassStage.bl_bg10_DaktFutaOpen = true;
			}
			break;
		case "Hikidashi_1":
			// Drawers toggle only from stage 7 on. Each tap flips the shared flag, shows or hides
			// the open sprite to match, and plays the opening or closing sound.
			if(7 <= GC.C_BassGameManager.IntNowStageNo)
			{
				GC.C_BassStage.bl_bg10_Hikidasi_1_Open = !GC.C_BassStage.bl_bg10_Hikidasi_1_Open;
				goObject[1].SetActive(GC.C_BassStage.bl_bg10_Hikidasi_1_Open);
				if(GC.C_BassStage.bl_bg10_Hikidasi_1_Open)
				{
					GC.C_AudioManager._SE_Play("reian1");
					//開ける
				}
				else
				{
					GC.C_AudioManager._SE_Play("reian2");
					//閉める
				}
			}
			break;
		case "Hikidashi_2":
			if(7 <= GC.C_BassGameManager.IntNowStageNo)
			{
				GC.C_BassStage.bl_bg10_Hikidasi_2_Open = !GC.C_BassStage.bl_bg10_Hikidasi_2_Open;
				goObject[2].SetActive(GC.C_BassStage.bl_bg10_Hikidasi_2_Open);
				if(GC.C_BassStage.bl_bg10_Hikidasi_2_Open)
				{
					GC.C_AudioManager._SE_Play("reian1");
					//開ける
				}
				else
				{
					GC.C_AudioManager._SE_Play("reian2");
					//閉める
				}
			}
			// In stage 8, every drawer 2 tap is also reported to the stage script.
			if(GC.C_BassGameManager.IntNowStageNo == 8)
			{
				GC.C_BassStage.Bass_ObjTouchEvent("Hikidashi_2");
			}
			break;
		case "Hikidashi_3":
			if(7 <= GC.C_BassGameManager.IntNowStageNo)
			{
				GC.C_BassStage.bl_bg10_Hikidasi_3_Open = !GC.C_BassStage.bl_bg10_Hikidasi_3_Open;
				goObject[3].SetActive(GC.C_BassStage.bl_bg10_Hikidasi_3_Open);
				if(GC.C_BassStage.bl_bg10_Hikidasi_3_Open)
				{
					GC.C_AudioManager._SE_Play("reian1");
					//開ける
				}
				else
				{
					GC.C_AudioManager._SE_Play("reian2");
					//閉める
				}
			}
			// In stage 9 the key block follows drawer 3. Closing the drawer, or having already
			// taken the key, destroys the block, and reopening the drawer spawns it again.
			if(GC.C_BassGameManager.IntNowStageNo == 9)
			{
				if(GC.C_BassStage.bl_bg10_Hikidasi_3_Open && !GC.C_BassStage.bl_st9_KeyblockGet_2)
				{
					if(null == st10_BlockKey)
					{
						st10_BlockKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun("GameMain/Stage09/st9_bg1_KeyBlock_02", GC.C_BassGameManager.TfBasePanel1_Vies);
					}
				}
				else
				{
					if(null != st10_BlockKey)
					{
						Destroy(st10_BlockKey);
						st10_BlockKey = null;
					}
				}
			}
			break;
		case "st00_DiaryGet":
			if(null != goSt00_Diary)
			{
				Destroy(goSt00_Diary);
				goSt00_Diary = null;
			}
			break;
		case "KeyBlock_Get":
			Destroy(st10_BlockKey);
			st10_BlockKey = null;
			break;
		}
	}
}
