// Ads: on the object named "Ads", it paces the interstitials that the ad network shows.
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
	/// <summary>
	/// Kept across scene loads, so the pause between two interstitials counts over the whole game.
	/// </summary>
	static float lastShown = float.NegativeInfinity;

	/// <summary>
	/// Shows an interstitial unless one was shown in the last given seconds.
	/// </summary>
	public void ShowInterstitial(float seconds)
	{
		if (Time.time - lastShown < seconds)
			return;
		lastShown = Time.time;
		Advertisement.Show();
	}
}
