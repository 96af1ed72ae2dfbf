/*
 * Spawns one copy of the serialized prefab per click, and once two AllocMem-tagged objects exist,
 * destroys the last-spawned copy instead.
 */
using UnityEngine;

public class AllocMemMg : MonoBehaviour {

	[SerializeField]
	private GameObject goAllocMem;
	private GameObject TempObj;

	void AllocMemBUtton(){
		GameObject[] AllocMemObj = GameObject.FindGameObjectsWithTag("AllocMem");
		
		if(2 <= AllocMemObj.Length)
		{
			Destroy (TempObj);
			return;
		}

		TempObj = Instantiate(goAllocMem) as GameObject;
	}
	
}
