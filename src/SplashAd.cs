/*
 * Shows an advert screen that fades after 5 seconds and loads the main menu 4 seconds after that.
 * Any touch first opens the URL set for ActiveStore and then loads the menu at once.
 */
using UnityEngine;

public class SplashAd : MonoBehaviour {
	
	public Store ActiveStore;
	public string GoogleURL;
	public string AmazonURL;
	public string IOSURL;
	
	// Use this for initialization
	void Start () {
		Invoke ("FadeOut", 5);
	}
	
	void FadeOut() {
		Camera.main.GetComponent<CameraFade>().FadeOut();
		Invoke ("NextScene", 4);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			switch(ActiveStore) {
				case Store.IOS:
				Application.OpenURL(IOSURL);
				break;
				case Store.Google:
				Application.OpenURL(GoogleURL);
				break;
				case Store.Amazon:
				Application.OpenURL(AmazonURL);
				break;
			}
			NextScene();
		}
	}
	
	void NextScene() {
		Application.LoadLevel("Main Menu");
	}
}
