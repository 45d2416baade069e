/*
 * On click, unpauses time and loads the main menu scene.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {
	
	void OnClick() {
		Time.timeScale = 1f;
		Application.LoadLevel ("Main Menu");
	}
}
