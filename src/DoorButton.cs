/*
 * On click, toggles the linked door unless the game is paused, the player is dead or power has run
 * out.
 */
using UnityEngine;

public class DoorButton : MonoBehaviour {
	
	public Door Door;
	GameManager gameManager;
	
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
	}
	
	void OnClick () {
		if (Time.timeScale == 0f) {
			return;
		}
		if (gameManager.Dead || gameManager.PowerLeft <= 0f) {
			return;
		}
		Door.Toggle();
	}
}
