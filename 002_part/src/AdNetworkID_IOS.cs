/*
 * Keeps the iOS ad network keys, store links and app identifiers as static fields, and passes
 * feedback email requests to a native function. LoadAdNetworks has an empty body, so unlike the
 * Android class nothing here starts any network.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using ChartboostSDK;
public class AdNetworkID_IOS
{
	public static string ADMOB_ID = "YOUR_ADMOB_BANNER_ID";
	public static string ADMOB_TEST_ID = string.Empty;
	public static string ADMOB_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
	public static string FLURRY_ID = "YOUR_FLURRY_API_KEY";
	public static string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";
	public static string LEADBOLT_ALERT_ID = "YOUR_LEADBOLT_ALERT_ID";
	public static string LEADBOLT_AUDIO_ID = "YOUR_LEADBOLT_AUDIO_ID";
	public static string LEADBOLT_APPWALL_ID = string.Empty;
	public static string LEADBOLT_INTERSTITIAL_ID = "YOUR_LEADBOLT_INTERSTITIAL_ID";
	public static string PACKAGE_NAME = "com.brilarel.wild.wolf.attack.sim";
	public static string APP_FIREWORK_API_KEY = "YOUR_APP_FIREWORKS_API_KEY";
	public static string CHARTBOOST_ID = "YOUR_CHARTBOOST_APP_ID";
	public static string CHARTBOOST_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	public static string APP_STORE_URL = "https://itunes.apple.com/us/app/wild-wolf-attack/idYOUR_APP_ID?ls=1&mt=8";
	public static string MORE_APPS_URL       = "https://itunes.apple.com/pk/artist/brilarel-games/idYOUR_ARTIST_ID?mt=8";
	public static string RATE_URL       = "https://itunes.apple.com/us/app/wild-wolf-attack/idYOUR_APP_ID?ls=1&mt=8";
	public static int APP_ID = 0;
	public static string APP_PACKAGE_IOS = "com.brilarel.wild.wolf.attack.sim";

	/// <summary>
	/// "__Internal" binds sendMail to a function linked into the iOS player itself rather than to a
	/// separate native library.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void sendMail(string subject);

	/// <summary>
	/// Has an empty body; it exists only so callers can make the same call on iOS as on Android.
	/// </summary>
	public static void LoadAdNetworks(){
	}

	/// <summary>
	/// Passes the subject unchanged to the native sendMail, which does the rest of the work.
	/// </summary>
	public static void sendFeedbackEmail(string subject)
	{
		sendMail(subject);
	}
}
