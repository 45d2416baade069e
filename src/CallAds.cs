using UnityEngine;

public class CallAds : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// The plugin is initialised before the banner and interstitial are requested.
		AdMobAndroid.init ("YOUR_ADMOB_PUBLISHER_ID"); // Replace this with your Publisher ID for Android
		AdMobAndroid.createBanner ("YOUR_BANNER_AD_UNIT_ID", AdMobAndroidAd.BANNER, AdMobAdPlacement.BOTTOM);
		AdMobAndroid.requestInterstital ("YOUR_INTERSTITIAL_AD_UNIT_ID"); // Replace this with the ID of the Interstitial you created
	}

}
