/*
 * Keeps one camera from Cameras enabled at a time, chosen by the number keys or by EnableCamera
 * calls from buttons and the clock. Key switching works only while GameManager reports power left;
 * once it runs out, camera 0 is forced back on.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour {
	public Camera MainCam;
	public Camera[] Cameras;

	private GameManager gameManager;

	// Use this for initialization
	void Start () 
	{
		gameManager = GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {

		// Cameras must hold at least eight entries, because keys 0 to 7 index it directly.
		if(gameManager.PowerLeft > 0)
		{
			//allow camera change
			if(Input.GetKey(KeyCode.Alpha0))
				EnableCamera(Cameras[0]);

			if(Input.GetKey(KeyCode.Alpha1))
				EnableCamera(Cameras[1]);

			if(Input.GetKey(KeyCode.Alpha2))
				EnableCamera(Cameras[2]);

			if(Input.GetKey(KeyCode.Alpha3))
				EnableCamera(Cameras[3]);
			
			if(Input.GetKey(KeyCode.Alpha4))
				EnableCamera(Cameras[4]);


			if(Input.GetKey(KeyCode.Alpha5))
				EnableCamera(Cameras[5]);


			if(Input.GetKey(KeyCode.Alpha6))
				EnableCamera(Cameras[6]);

			if(Input.GetKey(KeyCode.Alpha7))
				EnableCamera(Cameras[7]);
		}
		else if(!Cameras[0].enabled)
			EnableCamera(Cameras[0]);
	}

	/// <summary>
	/// Index 0 switches silently; any higher index plays the static sound first.
	/// </summary>
	public void EnableCamera(int cameraToEnable)
	{
		//play a sound
		if(cameraToEnable > 0)
			GameObject.Find("Sound - Static").GetComponent<AudioSource>().Play();

		EnableCamera(Cameras[cameraToEnable]);
	}

	public void EnableCamera(Camera cameraToEnable)
	{
		DeactivateAllCameras();
		
		foreach(Camera camera in Cameras)
		{
			// A camera that isn't in Cameras matches nothing, which leaves every camera off.
			if(camera == cameraToEnable)
				camera.enabled = true;
		}
	}

	public bool IsWatchingCamera()
	{
		if(!MainCam.enabled)
		{
			return true;
		}

		return false;
	}

	private void DeactivateAllCameras()
	{
		foreach(Camera camera in Cameras)
		{
			camera.enabled = false;
		}
	}
}
