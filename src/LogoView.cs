using UnityEngine;

/// <summary>
/// This class is controlls a logo animetion.
/// </summary>
public class LogoView : MonoBehaviour {

	private TweenAlpha TwAa;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
		// Stops stage movement while the logo plays; AnimeStop passes control back through
		// Bass_Awake_LogoAnimeEnd.
		TwAa = GetComponent<TweenAlpha>();
		GC.C_BassStage.StopMove();
		GC.C_AudioManager._SE_Play("subtitle");	
	}

	/// <summary>
	/// when animetion end, this method is called by animation event
	/// </summary>
	public void AnimeStop() {
		// Destroy is deferred to the end of the frame, so the callback after it still runs on this
		// frame.
		if(null != gameObject) {
			TwAa.enabled	= false;
			TwAa			= null;
			Destroy(gameObject);
			GC.C_BassStage.Bass_Awake_LogoAnimeEnd();
		}
	}
}
