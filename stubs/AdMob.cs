// Stand-in for the AdMob Android plugin, an ad service that is not rebuilt here: each ad call is written
// to the console, and an interstitial is ready once it has been requested and until it is shown.
using System;

public enum AdMobAndroidAd { BANNER }

public enum AdMobAdPlacement { BOTTOM }

public static class AdMobAndroid {
	static bool interstitialReady;

	public static void init (string publisherId) {
		Console.WriteLine ("AdMob init: " + publisherId);
	}

	public static void createBanner (string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) {
		Console.WriteLine ("AdMob banner created: {0} {1} {2}", adUnitId, type, placement);
	}

	public static void requestInterstital (string adUnitId) {
		interstitialReady = true;
		Console.WriteLine ("AdMob interstitial requested: " + adUnitId);
	}

	public static bool isInterstitalReady () {
		return interstitialReady;
	}

	public static void displayInterstital () {
		interstitialReady = false;
		Console.WriteLine ("AdMob interstitial shown");
	}
}
