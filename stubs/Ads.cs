// Stand-ins for the ad services' SDKs, Chartboost (ChartboostSDK) and Unity Ads
// (UnityEngine.Advertisements): no ad service is reached from here, so each call only logs what it
// is asked.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class CBExternal
	{
		public static void init() { Debug.Log("[Chartboost] init"); }
		public static void cacheInterstitial(CBLocation location) { Debug.Log("[Chartboost] cacheInterstitial " + location); }
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) { Debug.Log("[Chartboost] showInterstitial " + location); }
	}
}

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
	}

	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) { Debug.Log("[Unity Ads] Initialize " + gameId + " testMode " + testMode); }
		public static void Show(string placementId, ShowOptions options) { Debug.Log("[Unity Ads] Show"); }
	}
}
