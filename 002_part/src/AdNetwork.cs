/*
 * Static entry points that hand ad setup to AdNetworkID_Android and send each show request to one
 * network (Chartboost, AdMob or Unity Ads), logging before every call.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdNetwork : MonoBehaviour {

	public static void loadAdNetwork()
	{

			AdNetworkID_Android.LoadAdNetworks();
			Debug.Log("Initializing ADs for Android");
	}

	public static void showChartboost()
	{
		Debug.Log("showChartboost ADs for Android");
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public static void showAdMobInterstitial()
	{
		Debug.Log("showAdmob ADs for Android");
		AdMob.showInterstitial ();
	}

	public static void showUnityAds()
	{
		Debug.Log("Unity Ad is going to show");
		Advertisement.Show (null, null);
	}
}
