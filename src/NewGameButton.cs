/*
 * On click, sets the saved day to 1, unpauses, fades the camera and loads the game scene after
 * three seconds.
 */
using UnityEngine;

public class NewGameButton : MonoBehaviour {
	
	void OnClick() {
		// Starting a new game - day 1
		PlayerPrefs.SetInt("Day", 1);
		Time.timeScale = 1f;
		Camera.main.GetComponent<CameraFade>().FadeOut();
		Invoke ("NextScene", 3);
	}
	
	void NextScene() {
		Application.LoadLevel("Game Scene");
	}
	
}
