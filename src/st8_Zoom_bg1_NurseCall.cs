/*
 * "CallPush" shows the call objects and ends the current talk; "Button_No" hides them and starts
 * hint talk "st8_03" only while the hint button is visible.
 */
using UnityEngine;

public class st8_Zoom_bg1_NurseCall : MonoBehaviour {
	[SerializeField]
	private GameObject goCalls;

	private void ButtonPushEvent(string EvType) {

		switch (EvType) {
			case "CallPush":
				goCalls.SetActive(true);
				GC.C_TalkingManager.TalkingEnd();
				break;

			case "Button_No":

				goCalls.SetActive(false);
				if (GC.C_BassGameManager.goHintButton.activeSelf) {
					GC.C_TalkingManager.TalkingStart("st8_03", true);
				}

				break;
		}

	}
}
