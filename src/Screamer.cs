/*
 * Hides the dead label for 7 seconds, then shows it, fades the camera and loads the main menu 7
 * seconds later.
 */
using UnityEngine;

public class Screamer : MonoBehaviour {
	
	public UISprite DeadLabel;
	
	// Use this for initialization
	void Start () {
		DeadLabel.enabled = false;
		Invoke ("ShowDeadLabel", 7);
	}
	
	void ShowDeadLabel () {
		DeadLabel.enabled = true;
		Camera.main.GetComponent<CameraFade>().FadeOut();
		Invoke("NextScene", 7);
	}
	
	void NextScene() {
		Application.LoadLevel("Main Menu");
	}
}
