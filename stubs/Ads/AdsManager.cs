// Stand-in for the ad SDK behind AdsManager. No ad service is reached and nothing is shown:
// each call prints the ad it would show.
using System.Collections;
using UnityEngine;

public class AdsManager
{
	private static AdsManager instance;

	public static AdsManager Instance { get { return instance ?? (instance = new AdsManager()); } }

	/// <summary>Shows or hides the icon ads at the given place.</summary>
	public void ImobileIconVIewSetting(bool view, int place = 0)
	{
		Engine.Print("ad", (view ? "icon ads shown at " + place : "icon ads hidden"));
	}

	/// <summary>Shows an interstitial ad.</summary>
	public IEnumerator IntersAdsShowt()
	{
		Engine.Print("ad", "interstitial ad");
		yield break;
	}

	/// <summary>Shows the wall of other apps.</summary>
	public void AdsShowImobileWallVIew()
	{
		Engine.Print("ad", "other-apps wall");
	}
}
