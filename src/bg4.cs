/*
 * Sets up background 4 per floor. Start destroys slots according to
 * GC.C_BassGameManager.intFloorNo and the stage flags. ObjectEvent handles the brake tap and hides
 * or shows slots 1–3. Destroyed slots are set to null, so the hide and show events skip them.
 */
using UnityEngine;

public class bg4 : Bass_Bg {

	// Use this for initialization
	void Start ()
	{
		_ViewSeting();
	}
	
	void _ViewSeting()
	{
	    switch(GC.C_BassGameManager.intFloorNo)
	    {
	    // Floor 3 keeps only slot 0. Floor 2 keeps slot 4, plus slot 3 once it has moved or slot 0
	    // before that. Floors other than 1–3 destroy nothing.
	    case 3:
			ObjectDestroy(1);
			ObjectDestroy(2);
			ObjectDestroy(3);
			ObjectDestroy(4);
	    	break;
	    case 2:
			if(GC.C_BassStage.blFloor2Move)
			{
				ObjectDestroy(0);
			}
			else
			{
				ObjectDestroy(3);
			}
			ObjectDestroy(1);
			ObjectDestroy(2);
	         break;
	    case 1:
		   	if(GC.C_BassStage.blFloor0SwitchFlg)
			{
				ObjectDestroy(0);
			}
			if(!GC.C_BassStage.blFloor1Move)
			{
				ObjectDestroy(1);
				ObjectDestroy(2);
			}
			ObjectDestroy(3);
			ObjectDestroy(4);
		   	break;
	    }
	}


    protected override void ObjectEvent(string EventName)
    {
        switch(EventName)
        {
		case "Brak":// ブレーキ
			// 参章ではここに起こす必要はないと思うがここに起こします
			BrakTap();
			return;
		case "Not_Move":
		    if(null != goObject[1])goObject[1].SetActive(false);
		    if(null != goObject[2])goObject[2].SetActive(false);
		    if(null != goObject[3])goObject[3].SetActive(false);
		    break;
		case "_ViewSeting":
		    if(null != goObject[1])goObject[1].SetActive(true);
		    if(null != goObject[2])goObject[2].SetActive(true);
		    if(null != goObject[3])goObject[3].SetActive(true);
		    break;
		}
	}
	
	void BrakTap()
	{
		if(GC.C_BassGameManager.IntNowStageNo == 3)
		{
			GC.C_TalkingManager.TalkingStart("st3_02", false);
		}
	}
	
	void UpFroa3()
	{
		GC.C_TalkingManager.TalkingStart("st0_21", false);
	}
}
