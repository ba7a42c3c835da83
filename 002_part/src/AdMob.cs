using UnityEngine;

/// <summary>
/// Static bridge to the Android Java AdMob plugin. Any method that calls admobObject without a null
/// check needs Initialize to have run on Android first.
/// </summary>
public class AdMob : MonoBehaviour {

	public static AndroidJavaObject admobObject = null;
	public static AndroidJavaObject admobObject1 = null;
	public static AndroidJavaClass admobClass;
	public static AdMob _instance;
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	
	void Awake() 
	{
		Initialize ();
		// The plugin is given this handler name, and the on...Event methods below receive its
		// callbacks.
		SetCallbackHandler ("Admob");
	}
	
	/// <summary>
	/// Initialize this instance.
	/// </summary>
	public static AdMob Initialize() {
		// _instance makes the setup run once, even though both Awake and LoadAdNetworks call this.
		// An AdMob made with new is a null MonoBehaviour to Unity's ==, so only the reference is tested.
		if (ReferenceEquals(_instance, null)) {
			_instance = new AdMob ();
			if (Application.platform == RuntimePlatform.Android) {
				Debug.Log ("Initializing AdMob");
				admobClass = new AndroidJavaClass ("com.google.ads.admob.AdMob");
				admobObject = admobClass.CallStatic<AndroidJavaObject> ("instance");
				// The pause interstitial is shown through the same plugin object.
				admobObject1 = admobObject;
				admobObject.Call ("Initialize", AdNetworkID_Android.AD_MOB_ID, AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID, false);
				// Debug mode is switched on at every setup.
				SetDebuggable (true);
			}

			return _instance;
		}
		return _instance;
		
	}
	
	public static void SetDebuggable(bool isDebug)
	{
		// Skipped when no plugin object exists, as on platforms other than Android.
		if (admobObject != null) 
		{
			admobObject.Call ("setDebuggable", isDebug);
		}
	}
	
	/// <summary>
	/// Starts the ad mob.
	/// </summary>
	public static void StartAdMob() 
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			// Only the platform is checked here, so Initialize must already have created
			// admobObject.
			admobObject.Call("startAdMob");
		}

	}

	public static void Hide() {

		admobObject.Call ("stopAdMob");
		Debug.Log ("Hide Admore ");

	}
	
	/// <summary>
	/// Both StopAdMob and RemoveAds only hide the banner through stopAdMob.
	/// </summary>
	public static void StopAdMob()
	{
		Hide ();
	}
	
	public static void RemoveAds()
	{
		Hide ();
	}
	
	public static void SetBannerPosition(int gravity) 
	{
		admobObject.Call("SetBannerPosition", gravity);
	}

	public void Pause() {
		admobObject.Call ("onPause");
	}
	public void Resume() {
		admobObject.Call ("onResume");
	}
	public static void SetLayoutPosition(int gravity) 
	{
		admobObject.Call("SetLayoutPosition", gravity);
	}

	public static void showInterstitial()
	{
		admobObject.Call ("showAdmobInterstitial");
		Debug.Log ("###  Showing Admob Interstitial ");
	}
	
	public static void showInterstitialPause()
	{
		admobObject1.Call ("showAdmobInterstitial");
		Debug.Log ("###  Showing Admob Interstitial ");
	}
	public static void SetCallbackHandler (string handlerName)
	{ 
		if (Application.platform == RuntimePlatform.Android) {
		admobObject.Call("SetCallbackHandlerName" , handlerName);
		}
	}
	/// <summary>
	/// Raises the on ad closed event.
	/// </summary>
	
	public void onAdClosedEvent() {
		Debug.Log(" *** Unity :  AdMob  onAdClosedEvent");
	}
	
	public void onAdFailedToLoadEvent() {
		Debug.Log(" *** Unity :  AdMob  onAdFailedToLoadEvent");
	}
	
	public void onAdLeftApplicationEvent() {
		Debug.Log(" *** Unity :  AdMob  onAdLeftApplicationEvent");
	}
	
	public void onAdOpenedEvent() {
		Debug.Log(" *** Unity :  AdMob  onAdOpenedEvent");
	}	
	public void onAdLoadedEvent() {
		// Every loaded ad moves the layout to the bottom left, replacing any earlier
		// SetLayoutPosition.
		SetLayoutPosition (Gravity.BOTTOM_LEFT);
		Debug.Log(" *** Unity :  AdMob  onAdLoadedEvent");
	}
	public void onErrorReasonEvent(string reason) 
	{
		Debug.Log(" *** Unity :  AdMob  onErrorReasonEvent   "+reason);
	}

}
