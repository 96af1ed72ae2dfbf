/*
 * Shows the lid only while the stage's bl_st9_BinFutaOpen flag is false.
 */
using UnityEngine;

public class st9_Bin : MonoBehaviour {
	[SerializeField]
	private GameObject Futa;

	private void Start() {
		FutaActive();
	}

	public void FutaActive() {
		Futa.SetActive(!GC.C_BassStage.bl_st9_BinFutaOpen);
	}

}
