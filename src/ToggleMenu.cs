/*
 * Opens and closes the pause menu, setting timeScale to 0 while it is up and back to 1 when it
 * closes. With no power or a dead player it only hides the panel. Each opening shows an AdMob
 * interstitial if one is ready and then requests the next.
 */
using UnityEngine;

public class ToggleMenu : MonoBehaviour {
	
	bool menuUp = false;
	public GameObject MenuPanel;
	GameManager gameManager;
	
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
		MenuPanel.SetActive(false);
	}
	
	void OnClick() {
		Toggle();
	}

	public void Toggle () {
		if (gameManager.PowerLeft <= 0f || gameManager.Dead) {
			MenuPanel.SetActive(false);
			return;
		}
		if (menuUp) {
			Time.timeScale = 1f;
		} else {
			Time.timeScale = 0f;
		}
		menuUp = !menuUp;
		MenuPanel.SetActive(menuUp);
		if (menuUp) {
			if (AdMobAndroid.isInterstitalReady())
			{
		    	AdMobAndroid.displayInterstital();	
				AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
			}
		}
	}
}
