/*
 * Static entry point for ads: banner and interstitial requests are handed straight to PhoneAds,
 * and the enums below supply the banner's placement and size options.
 */
using System;


namespace Prime31.WinPhoneAdMob
{
	public static class WinPhoneAdMob
	{
		private static Action receivedAdEvent;
		private static Action<string> failedToReceiveAdEvent;
		private static Action dismissingOverlayEvent;
		private static Action showingOverlayEvent;
		
		private static Action interstitialReceivedAdEvent;
		private static Action<string> interstitialFailedToReceiveAdEvent;
		
		
		/// <summary>
		/// Passes every argument unchanged to PhoneAds.showBanner, so placement comes from the two
		/// alignment values.
		/// </summary>
		public static void createBanner( string adUnitId, AdFormat adFormat, AdHorizontalAlignment horizontalAlignment, AdVerticalAlignment verticalAlignment, bool enableTestMode )
		{
			PhoneAds.showBanner( adUnitId, adFormat, horizontalAlignment, verticalAlignment, enableTestMode );
		}
		
		
		/// <summary>
		/// Only the ad unit id is forwarded to PhoneAds.showInterstitial.
		/// </summary>
		public static void showInterstitialAd( string adUnitId )
		{
			PhoneAds.showInterstitial( adUnitId );
		}
	}
	
	
	public enum AdHorizontalAlignment
	{
		Center,
		Left,
		Right,
		Stretch
	}
	

	public enum AdVerticalAlignment
	{
		Center,
		Top,
		Bottom,
		Stretch
	}
	
	
	/// <summary>
	/// Chosen value reaches PhoneAds.showBanner through createBanner.
	/// </summary>
	public enum AdFormat
	{
		Banner,
		SmartBanner
	}
}
