/*
 * Sets up background 1. Start destroys slots 0–2 when their stage view flags are off and starts
 * the door tween if the shake flag is set. Events start the door tween, shake slot 1 with iTween,
 * or stop tweens.
 */
using UnityEngine;

public class bg1 : Bass_Bg
{
    [SerializeField]private TweenPosition tpDoor;
    
    void Start()
    {
	    if(GC.C_BassStage.bl_st8_DoreBuruBuruFlg)
	    {
			tpDoor.enabled = true;
		}
		
        if(!GC.C_BassStage.bg1_Concent_ViewFlg)
        {
			ObjectDestroy(0);            
		}
		
		if(!GC.C_BassStage.bg1_Curtain_ViewFlg)
        {
			ObjectDestroy(1);            
		}
		
	    if(!GC.C_BassStage.bg1_Sheet_ViewFlg)
        {
			ObjectDestroy(2);            
		}
    }
    
    
	void OnDestroy()
    {
	    // The no-argument iTween.Stop halts every iTween in the scene, not only the ones on this
	    // object.
	    iTween.Stop();
	}
    protected override void ObjectEvent(string EventName)
    {
        switch(EventName)
        {
		case "DoorBuruBuru":
			DoorBuruBuru();
			break;
		case "CurtainShake":
			CurtainShake();
			break;
        case "CurtainShake_End":
            iTween.Stop();
            break;
		}
	}
	
	void DoorBuruBuru()
    {
		tpDoor.enabled = true;
	}
    
    void CurtainShake()
    {
	    iTween.ShakePosition(goObject[1], iTween.Hash("Time", 0.2f,  "x", 0.01f));
	}
}
