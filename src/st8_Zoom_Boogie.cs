/*
 * Drives one figure's animation in a zoom: "Norikoe" raises its draw depth, and "BoogieLockBrd"
 * runs a timed sequence of tweens, and BoogieEnd reports completion to the stage.
 */
using System.Collections;
using UnityEngine;

public class st8_Zoom_Boogie : MonoBehaviour {
	[SerializeField]
	private UISprite uis;
	[SerializeField]
	private TweenAlpha twA;
	[SerializeField]
	private TweenPosition twP;
	[SerializeField]
	private TweenColor twC;

	private AudioClip SE_zugon;

	private void OnDestroy() {
		StopCoroutine("IE_MoveBoogie4");
	}

	private void Awake() {
		uis.depth = 0;
		uis.enabled = false;
		uis.enabled = true;
	}

	public void MoveEvent(string MoveType) {
		switch (MoveType) {
			case "Norikoe":
				uis.depth = 5;
				break;

			case "BoogieLockBrd":
				StartCoroutine("IE_MoveBoogie4");
				break;
		}
	}

	/// <summary>
	/// Moves for 1.3, then plays "zugon" and turns the position tween into a fast 30 to -30 shake,
	/// flashes the color tween for 0.5, then starts the alpha tween.
	/// </summary>
	private IEnumerator IE_MoveBoogie4() {
		twP.enabled = true;
		yield return new WaitForSeconds(1.3f);
		GC.C_AudioManager._SE_Play("zugon");
		twP.from.x = 30;
		twP.to.x = -30;
		twP.duration = 0.01f;
		twC.enabled = true;
		yield return new WaitForSeconds(0.5f);
		twC.enabled = false;
		twA.enabled = true;
	}

	public void BoogieEnd() {
		GC.C_BassStage.Bass_GameAnimationEnd("BoogieLockEndBrd");
	}
}
