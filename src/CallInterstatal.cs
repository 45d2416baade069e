/*
 * Shows a ready interstitial ad one second after it loads, then requests the next one.
 */
using UnityEngine;

public class CallInterstatal: MonoBehaviour {

	private bool interstitialDisplayed;
	
	// Update is called once per frame
	void Update ()
	{
		if (AdMobAndroid.isInterstitalReady () && !interstitialDisplayed) 
		{
			// Set before the delayed call so later frames don't queue it again.
			interstitialDisplayed = true;
			Invoke("DisplayInterstitial",1f);
		}
	}

	private void DisplayInterstitial()
	{
		AdMobAndroid.displayInterstital ();
		AdMobAndroid.requestInterstital ("YOUR_INTERSTITIAL_AD_UNIT_ID");

	}
}
