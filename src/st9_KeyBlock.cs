/*
 * Shows key blocks from the stage's five got-flags, or only the one at a chosen index.
 */
using UnityEngine;

public class st9_KeyBlock : MonoBehaviour {
	[SerializeField]
	private GameObject[] KeyBlockS;
	
	private void Awake() {
		KeyView();
	}

	public void KeyView() {
		// Needs at least five entries; entry n follows flag n+1.
		KeyBlockS[0].SetActive(GC.C_BassStage.bl_st9_KeyblockGet_1);
		KeyBlockS[1].SetActive(GC.C_BassStage.bl_st9_KeyblockGet_2);
		KeyBlockS[2].SetActive(GC.C_BassStage.bl_st9_KeyblockGet_3);
		KeyBlockS[3].SetActive(GC.C_BassStage.bl_st9_KeyblockGet_4);
		KeyBlockS[4].SetActive(GC.C_BassStage.bl_st9_KeyblockGet_5);
	}

	/// <summary>
	/// Shows only the entry at Index; an Index outside the array hides them all.
	/// </summary>
	public void KeyViewSelect(int Index) {
		for (int i = 0; i < KeyBlockS.Length; i++) {
			if (i == Index) {
				KeyBlockS[i].SetActive(true);
			} else {
				KeyBlockS[i].SetActive(false);
			}
		}
	}
}
