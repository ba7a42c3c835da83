/*
 * Checks ad setup from the main menu: on Android, opening it creates the AdMob plugin objects and
 * prints one setup line per other ad network, and each AdMob wrapper call turns into a named call
 * on the plugin object; on other platforms nothing is created or printed. AdMob.admobObject.Calls
 * records plugin calls in order, so it is cleared before each phase to compare only that phase's
 * calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : Play
{
	[Fact]
	public void OnAndroidTheMenuSetsUpEachNetworkOnceAndAdMobCallsReachThePlugin()
	{
		Application.platform = RuntimePlatform.Android;
		string printed = Open("MainMenuScene");
		Assert.Equal(new[] { "instance()" }, AdMob.admobClass.Calls);
		Assert.Equal(new[] { "Initialize(YOUR_ADMOB_INTERSTITIAL_ID, YOUR_ADMOB_INTERSTITIAL_ID, False)", "setDebuggable(True)", "SetCallbackHandlerName(Admob)" }, AdMob.admobObject.Calls);
		foreach (string call in new[] { "[Chartboost] init", "[Chartboost] cacheInterstitial Default", "[Unity Ads] Initialize YOUR_UNITY_ADS_GAME_ID testMode True" })
			Assert.Single(printed.Split('\n'), line => line.Trim() == call);

		AdMob.admobObject.Calls.Clear();
		AdMob.StartAdMob();
		AdMob.Hide();
		AdMob.StopAdMob();
		AdMob.RemoveAds();
		AdMob.SetBannerPosition(80);
		AdMob.SetLayoutPosition(5);
		AdMob._instance.Pause();
		AdMob._instance.Resume();
		AdMob.showInterstitial();
		AdMob.showInterstitialPause();
		// Hide, StopAdMob and RemoveAds each produce stopAdMob(), and showInterstitialPause
		// produces the same call as showInterstitial, hence three stopAdMob() and two
		// showAdmobInterstitial() entries.
		Assert.Equal(new[] { "startAdMob()", "stopAdMob()", "stopAdMob()", "stopAdMob()", "SetBannerPosition(80)", "SetLayoutPosition(5)",
			"onPause()", "onResume()", "showAdmobInterstitial()", "showAdmobInterstitial()" }, AdMob.admobObject.Calls);

		AdMob.admobObject.Calls.Clear();
		// The loaded event is delivered by message to the Admob object and, besides logging, sets
		// the layout position to 83.
		Assert.Contains("AdMob  onAdLoadedEvent", Run("send Admob onAdLoadedEvent"));
		Assert.Equal(new[] { "SetLayoutPosition(83)" }, AdMob.admobObject.Calls);
		Assert.Contains("AdMob  onErrorReasonEvent   no fill", Run("send Admob onErrorReasonEvent no fill"));

		Assert.Contains("[Chartboost] showInterstitial Default", Printed(AdNetwork.showChartboost));
		Assert.Contains("[Unity Ads] Show", Printed(AdNetwork.showUnityAds));
		// Printed only keeps this output off the console; the call itself is checked through the
		// last recorded call.
		Printed(AdNetwork.showAdMobInterstitial);
		Assert.Equal("showAdmobInterstitial()", AdMob.admobObject.Calls.Last());
	}

	[Fact]
	public void OffAndroidNoNetworkOrPluginIsStarted()
	{
		// The Play constructor sets LinuxPlayer, so the menu opens with no network set up, and no
		// '[' shows that no network-prefixed line was printed.
		string printed = Open("MainMenuScene");
		Assert.Null(AdMob.admobObject);
		Assert.DoesNotContain("[", printed);

		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Equal("", Printed(AdNetworkID_IOS.LoadAdNetworks));
		Assert.Null(AdMob.admobObject);
	}
}
