/*
 * On click, turns a saved day of 0 into 1, unpauses, fades the camera and loads the game scene
 * three seconds later.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {
	
	void OnClick() {
		if (PlayerPrefs.GetInt("Day") == 0) {
			PlayerPrefs.SetInt("Day", 1);
		}
		Time.timeScale = 1f;
		Camera.main.GetComponent<CameraFade>().FadeOut();
		Invoke ("NextScene", 3);
	}
	
	void NextScene() {
		Application.LoadLevel("Game Scene");
	}
	
}
