/*
 * Switches between the map view and the door controls. Toggle flips MapUp, showing camera 1 with
 * the map panel or camera 0 with the doors panel. Clicks are ignored while paused. With no power
 * or a dead player the map is only hidden and MapUp is left unchanged.
 */
using UnityEngine;

public class ToggleMap : MonoBehaviour {
	
	CameraManager cameraManager;
	public bool MapUp = false;
	public UIPanel mapPanel;
	public UIPanel doorsPanel;
	GameManager gameManager;
	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
		mapPanel.enabled = false;
		cameraManager = GameObject.Find ("Game Manager").GetComponent<CameraManager>();
	}
	
	void OnClick() {
		if (Time.timeScale == 0f) {
			return;
		}
		Toggle ();
	}

	public void Toggle () {
		if (gameManager.PowerLeft <= 0f || gameManager.Dead) {
			mapPanel.enabled = false;
			return;
		}
		if (MapUp) {
			cameraManager.EnableCamera(0);
			mapPanel.enabled = false;
			doorsPanel.enabled = true;
		} else {
			cameraManager.EnableCamera(1);
			mapPanel.enabled = true;
			doorsPanel.enabled = false;
		}
		MapUp = !MapUp;
	}
}
