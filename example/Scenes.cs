using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, with the names, tags and inspector values the scripts rely on.
/// </summary>
public static class Scenes {

	public static void Build (string level) {
		GameObject mainCamera = Make ("Main Camera", 0, 1, 0);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera> ();
		mainCamera.AddComponent<CameraFade> ();
		switch (level) {
			case "Splash":
				Make ("Splash").AddComponent<SplashScene> ().AdScenes = new string[] { "Google Ad", "Amazon Ad" };
				break;
			case "Google Ad":
			case "Amazon Ad":
				SplashAd ad = Make ("Splash Ad").AddComponent<SplashAd> ();
				ad.ActiveStore = level == "Google Ad" ? Store.Google : Store.Amazon;
				ad.GoogleURL = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";
				ad.AmazonURL = "http://www.amazon.com/gp/mas/dl/android?p=YOUR_APP_ID";
				break;
			case "Main Menu":
				Make ("New Game Button").AddComponent<NewGameButton> ();
				Make ("Continue Button").AddComponent<ContinueButton> ();
				Make ("Store Button").AddComponent<OpenStore> ();
				Make ("Ads").AddComponent<CallAds> ().gameObject.AddComponent<CallInterstatal> ();
				break;
			case "Game Scene":
				GameScene (mainCamera);
				break;
			case "Screamer":
				Make ("Screamer").AddComponent<Screamer> ().DeadLabel = Make ("Dead Label").AddComponent<UISprite> ();
				break;
		}
	}

	static void GameScene (GameObject mainCamera) {
		mainCamera.AddComponent<TouchLook> ().axes = TouchLook.RotationAxes.MouseX;
		mainCamera.AddComponent<MouseLook> ();
		Camera[] cameras = { mainCamera.GetComponent<Camera> (), null, null, null, null, null, null, null };
		for (int i = 1; i < cameras.Length; i++) {
			cameras[i] = Make ("Camera " + i).AddComponent<Camera> ();
			cameras[i].enabled = false;
			Make ("Cam Button " + i).AddComponent<CamButton> ().CamNo = i;
		}

		GameObject manager = Make ("Game Manager");
		GameManager gameManager = manager.AddComponent<GameManager> ();
		gameManager.LeftDoor = MakeDoor ("Left", -2f);
		gameManager.RightDoor = MakeDoor ("Right", 2f);
		gameManager.PowerLabel = Make ("Power Label").AddComponent<UILabel> ();
		CameraManager cameraManager = manager.AddComponent<CameraManager> ();
		cameraManager.MainCam = cameras[0];
		cameraManager.Cameras = cameras;
		Clock clock = manager.AddComponent<Clock> ();
		clock.Hour = 12;
		clock.NextDayAt = 6;
		clock.TimeLabel = Make ("Time Label").AddComponent<UILabel> ();
		clock.SuccessLabel = Make ("Success Label").AddComponent<UILabel> ();
		clock.mainCam = cameras[0];

		ToggleMap map = Make ("Open Map Button").AddComponent<ToggleMap> ();
		map.mapPanel = Make ("Map Panel").AddComponent<UIPanel> ();
		map.doorsPanel = Make ("Doors Panel").AddComponent<UIPanel> ();
		Make ("Sound - Static").AddComponent<AudioSource> ();
		Make ("Sound - Bell Toll").AddComponent<AudioSource> ();

		ToggleMenu menu = Make ("Menu Button").AddComponent<ToggleMenu> ();
		menu.MenuPanel = Make ("Menu Panel");
		GameObject resume = Make ("Resume Button");
		resume.AddComponent<ResumeButton> ().ToggleMenu = menu;
		resume.transform.parent = menu.MenuPanel.transform;
		Make ("Quit Button").AddComponent<QuitButton> ().transform.parent = menu.MenuPanel.transform;

		// The enemy walks from the stage down the hall to either door; the end node stands before the player.
		PositionNode stage = MakeNode ("Stage Node", 0f, 20f), hall = MakeNode ("Hall Node", 0f, 10f);
		PositionNode left = MakeNode ("Left Door Node", -3f, 3f), right = MakeNode ("Right Door Node", 3f, 3f);
		PositionNode end = MakeNode ("End Node", 0f, 1.5f);
		stage.Neighbours = new PositionNode[] { hall };
		hall.Neighbours = new PositionNode[] { stage, left, right };
		left.Neighbours = right.Neighbours = new PositionNode[] { hall };
		left.ByDoor = gameManager.LeftDoor;
		right.ByDoor = gameManager.RightDoor;
		left.EndNode = right.EndNode = end;
		Make ("Enemy", 0, 0, 20).AddComponent<Enemy> ().StartNode = stage;

		Make ("Fan", 0, 3, 0).AddComponent<RotateLeftAndRight> ();
		GameObject wall = Make ("Wall", 0, 2, -5);
		wall.transform.localScale = new Vector3 (10, 4, 1);
		wall.AddComponent<Renderer> ();
		wall.AddComponent<AutoTileTexture> ();
		UIViewport viewport = Make ("Map Viewport Camera").AddComponent<Camera> ().gameObject.AddComponent<UIViewport> ();
		viewport.topLeft = Make ("Map Top Left", -1, 2, 5).transform;
		viewport.bottomRight = Make ("Map Bottom Right", 1, 0, 5).transform;
	}

	/// <summary>
	/// An open door stands raised beside the player and closes by sliding down to DownLocation.
	/// </summary>
	static Door MakeDoor (string side, float x) {
		GameObject door = Make (side + " Door", x, 4, 2);
		door.AddComponent<AudioSource> ();
		Door script = door.AddComponent<Door> ();
		script.DownLocation = new Vector3 (x, 1, 2);
		Make (side + " Door Button").AddComponent<DoorButton> ().Door = script;
		return script;
	}

	static PositionNode MakeNode (string name, float x, float z) {
		GameObject node = Make (name, x, 0, z);
		node.tag = "Node";
		PositionNode script = node.AddComponent<PositionNode> ();
		script.Neighbours = new PositionNode[0];
		return script;
	}

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}
}
