/*
 * Handles background 8 taps using the same GC.C_BassStage drawer and duct flags as bg10. DoreOpen
 * routes to the duct zoom the way bg10's DaktFuta does. The lid and drawer events change the
 * shared flags and slots 0–3 without playing sounds.
 */
using UnityEngine;

public class bg8 : Bass_Bg {
	GameObject goOpenDoor;
	UISprite uisOpenDoor;

	void Start ()
	{
	}
	
	void OnDestroy()
	{
	}
	

	protected override void ObjectEvent(string EventName)
    {
		switch(EventName)
		{
		case "DoreOpen":
			// Unlike bg10, a tap with any drawer closed does nothing.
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
			break;
		case "DaktFuta_Toru":
			if(!GC.C_BassStage.bl_bg10_DaktFutaOpen)
			{
				goObject[0].SetActive(false);
				GC.C_BassStage.bl_bg10_DaktFutaOpen = true;
			}
			break;
		case "Hikidashi_1":
			if(7 <= GC.C_BassGameManager.IntNowStageNo)
			{
				// The flags are shared, so a drawer opened here is also shown open when bg10
				// starts.
				GC.C_BassStage.bl_bg10_Hikidasi_1_Open = !GC.C_BassStage.bl_bg10_Hikidasi_1_Open;
				goObject[1].SetActive(GC.C_BassStage.bl_bg10_Hikidasi_1_Open);
			}
			break;
		case "Hikidashi_2":
			if(7 <= GC.C_BassGameManager.IntNowStageNo)
			{
				GC.C_BassStage.bl_bg10_Hikidasi_2_Open = !GC.C_BassStage.bl_bg10_Hikidasi_2_Open;
				goObject[2].SetActive(GC.C_BassStage.bl_bg10_Hikidasi_2_Open);
			}
			break;
		}
	}
}
