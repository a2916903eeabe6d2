/*
 * Sets Ads.Instance on Start and requests a centred smart banner at the bottom of the screen;
 * showInterstitial shows an interstitial for the configured unit.
 */
using UnityEngine;
using Prime31.WinPhoneAdMob;

public class Ads : MonoBehaviour
{
	public static Ads Instance;
	public string bannerAdUnitId = "ca-app-pub-banner";
	public string interstitialAdUnitId = "ca-app-pub-interstitial";

	void Start ()
	{
		Instance = this;
		WinPhoneAdMob.createBanner(bannerAdUnitId, AdFormat.SmartBanner, AdHorizontalAlignment.Center, AdVerticalAlignment.Bottom, false);
	}

	public void showInterstitial()
	{
		WinPhoneAdMob.showInterstitialAd(interstitialAdUnitId);
	}
}
