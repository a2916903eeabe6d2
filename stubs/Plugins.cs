// Stand-ins for NGUI's sprite, Amplify Motion (a renderer) and the phone's ad service, which shows
// nothing and keeps what it was asked to show.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : Behaviour { public float fillAmount; }
public class AmplifyMotionEffect : Behaviour {}
public class AmplifyMotionCamera : Behaviour {}

public static class PhoneAds
{
	public static string banner;
	public static List<string> interstitials = new();
	public static void showBanner(params object[] ad) { banner = string.Join(" ", ad); }
	public static void showInterstitial(string adUnitId) { interstitials.Add(adUnitId); }
}
