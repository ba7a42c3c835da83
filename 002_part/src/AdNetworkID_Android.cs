/*
 * Holds the Android ad network keys as static strings and starts the networks from them in one
 * call. LoadAdNetworks first calls UserPrefs.sharedInstance, then, on Android only, initializes
 * AdMob, Chartboost and Unity Ads with these keys.
 */
using UnityEngine;
using LitJson;
using ChartboostSDK;

public class AdNetworkID_Android
{

	public static string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string AD_MOB_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string LEADBOLT_FIREWORKS_APIKEY = "YOUR_LEADBOLT_API_KEY";
	public static string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";
	public static string CHARTBOOST_ID = "YOUR_CHARTBOOST_APP_ID";
	public static string CHARTBOOST_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	public static string LEADBOLT_ALERT_ID = string.Empty;
	public static string LEADBOLT_APPWALL_ID = string.Empty;
	public static string LEADBOLT_AUDIO_ID = string.Empty;
	public static string LEADBOLT_INTERSTITIAL_ID = string.Empty;
	public static string UNITY_INTERSTITIAL_ID = "YOUR_UNITY_ADS_GAME_ID";
	public static string FLURRY_ID = string.Empty;
	public static string INAPP_ID = string.Empty;

	public static void LoadAdNetworks()
	{
		UserPrefs.sharedInstance ();

		if (Application.platform == RuntimePlatform.Android)
		{
			// AdMob.Initialize guards itself with its _instance field, so calling it again here
			// after Awake does no second setup.
			AdMob.Initialize ();
			CBExternal.init ();
			// Requests an interstitial for the default location ahead of time, the same location
			// AdNetwork.showChartboost later shows.
			CBExternal.cacheInterstitial (CBLocation.Default);
			UnityEngine.Advertisements.Advertisement.Initialize (UNITY_INTERSTITIAL_ID, true);
		}
	}
}
