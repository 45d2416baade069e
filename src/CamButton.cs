/*
 * Switches the shared CameraManager to camera CamNo when clicked, unless the game is paused (time
 * scale zero) or the map panel is disabled.
 */
using UnityEngine;

public class CamButton : MonoBehaviour {
	public int CamNo;

	private CameraManager cameraManager;

	// Use this for initialization
	void Start () {
		cameraManager = GameObject.Find("Game Manager").GetComponent<CameraManager>();
	}

	void OnClick()
	{
		if(Time.timeScale == 0)
		{
			return;
		}

		if(!GameObject.Find("Map Panel").GetComponent<UIPanel>().enabled)
		{
			return;
		}

		cameraManager.EnableCamera(CamNo);
	}
}
