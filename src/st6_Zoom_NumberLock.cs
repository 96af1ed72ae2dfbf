/*
 * A three-digit dial lock: each touch moves one digit up or down with wrap-around and redraws it,
 * and once all digits equal CorrectNumber it briefly locks buttons and reports "OpenRock" to the
 * stage's desk-zoom handler.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class st6_Zoom_NumberLock : MonoBehaviour {
	private bool blOpenFlg;

	[SerializeField]
	private UISprite[] uisNubere = new UISprite[3];
	private int[] RockNumber = new int[3];
	private int[] CorrectNumber = { 1,1,9};

	public AudioClip SE_PanelToch;
	public AudioClip SE_RockOpen;

	private void Awake() {
	}

	private void VireSetting() {
		for (int i = 0; i < uisNubere.Length; i++) {
			uisNubere[i].spriteName = "number" + RockNumber[i];
		}
	}

	private void LockPanelTouch(string[] strarrArgument) {
		// Argument 0 is a one-based digit position: "2" selects index 1. Parsing happens before
		// the opened check.
		int iNumber = int.Parse(strarrArgument[0]) - 1;
		string stEvent = strarrArgument[1];
		if (blOpenFlg) { return; }

		switch (stEvent) {
			case "UP":
				GC.C_AudioManager._SE_Play("number");
				// Wraps both ways: UP on 9 gives 0, DOWN on 0 gives 9.
				RockNumber[iNumber] = (RockNumber[iNumber] < 9) ? RockNumber[iNumber] += 1 : 0;
				break;
			case "DOWN":
				GC.C_AudioManager._SE_Play("number");
				RockNumber[iNumber] = (RockNumber[iNumber] > 0) ? RockNumber[iNumber] -= 1 : 9;
				break;
		}
		uisNubere[iNumber].spriteName = "number" + RockNumber[iNumber];

		// Digits start at 0, so the check passes only after touches bring every position to its
		// CorrectNumber digit.
		if (RockNumber.SequenceEqual(CorrectNumber)) {
			BtnActController.MsButtonFlg = false;
			StartCoroutine("IE_WaitTime");
		}
	}

	/// <summary>
	/// blOpenFlg is set only after the 0.2 second wait; buttons stay disabled until then.
	/// </summary>
	private IEnumerator IE_WaitTime() {
		yield return new WaitForSeconds(0.2f);
		BtnActController.MsButtonFlg = true;
		GC.C_BassStage.Bass_bg5_ZoomDesk("OpenRock");
		blOpenFlg = true;
	}
}
