/*
 * Shows the floor-0 switch sprite in slot 0 when blFloor0SwitchFlg is set. A Switch tap sets the
 * flag once, shows smoke, starts a talk and plays a sound. A Door tap only plays a sound.
 */
using UnityEngine;

public class bg11 : Bass_Bg {
	
	// Use this for initialization
	void Start ()
	{
		if(!GC.C_BassStage.blFloor0SwitchFlg)
		{
			goObject[0].SetActive(false);
		}
		else
		{
			goObject[0].SetActive(true);
		}
	}
	
    protected override void ObjectEvent(string EventName)
    {
       switch(EventName)
        {
		case "Switch":
			if(!GC.C_BassStage.blFloor0SwitchFlg)
			{
			    GC.C_BassStage.blFloor0SwitchFlg = true;
			    goObject[0].SetActive(true);
				GC.C_BassStage.Bass_ViewSmoke(true);
			    GC.C_TalkingManager.TalkingStart("st5_11", false);
			    GC.C_AudioManager._SE_Play("switch");
			}
			break;
		case "Door":
			GC.C_AudioManager._SE_Play("tobira");
			break;
		}
	}
}
