using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	static void Load (string level) {
		Engine.Reset ();
		UnityEngine.Random.seed = 1;
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load (level);
	}

	static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	static void Click (string name) {
		Engine.Click (GameObject.Find (name));
		Engine.Frame (Engine.Step);
	}

	static void Press (KeyCode key) {
		Input.keysHeld.Add (key);
		Engine.Frame (Engine.Step);
		Input.keysHeld.Remove (key);
	}

	static string Output (Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	static CameraFade Fade () {
		return Camera.main.GetComponent<CameraFade> ();
	}

	static GameManager Game () {
		return Get<GameManager> ("Game Manager");
	}

	static Camera Cam (int number) {
		return Get<CameraManager> ("Game Manager").Cameras[number];
	}

	static void RunUntil (Func<bool> condition) {
		while (!condition () && Time.time < 120f) {
			Engine.Frame (Engine.Step);
		}
	}

	[Fact]
	public void SplashFadesThenLoadsAnAdScene () {
		Load ("Splash");
		Engine.Run (3.9f);
		Assert.Equal (0f, Fade ().Alpha);
		Engine.Run (0.2f);
		Assert.True (Fade ().Alpha > 0f);
		Engine.Run (4f);
		Assert.Contains (Application.loadedLevelName, new[] { "Google Ad", "Amazon Ad" });
	}

	[Fact]
	public void AdSplashFadesThenLoadsTheMenu () {
		Load ("Google Ad");
		Engine.Run (5.1f);
		Assert.True (Fade ().Alpha > 0f);
		Assert.Equal ("Google Ad", Application.loadedLevelName);
		Engine.Run (4f);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AdSplashTouchOpensTheStoreAndLoadsTheMenuAtOnce () {
		Load ("Amazon Ad");
		Input.touches = new Touch[1];
		Assert.Contains ("URL opened: http://www.amazon.com/", Output (() => Engine.Frame (Engine.Step)));
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void NewGameStartsDayOneAndLoadsTheGame () {
		Load ("Main Menu");
		PlayerPrefs.SetInt ("Day", 4);
		Time.timeScale = 0f;
		Click ("New Game Button");
		Assert.Equal (1, PlayerPrefs.GetInt ("Day"));
		Assert.Equal (1f, Time.timeScale);
		Engine.Run (2.9f);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("Game Scene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (3, 3)]
	[InlineData (0, 1)]
	public void ContinueKeepsTheSavedDayAndLoadsTheGame (int saved, int day) {
		Load ("Main Menu");
		if (saved > 0) {
			PlayerPrefs.SetInt ("Day", saved);
		}
		Time.timeScale = 0f;
		Click ("Continue Button");
		Assert.Equal (day, PlayerPrefs.GetInt ("Day"));
		Assert.Equal (1f, Time.timeScale);
		Engine.Run (3.1f);
		Assert.Equal ("Game Scene", Application.loadedLevelName);
	}

	[Fact]
	public void StoreButtonOpensGooglePlay () {
		Load ("Main Menu");
		Assert.Contains ("URL opened: https://play.google.com/store/apps/details?id=", Output (() => Click ("Store Button")));
	}

	[Fact]
	public void MenuRequestsAdsAndShowsOneInterstitialASecondLater () {
		Load ("Main Menu");
		string output = Output (() => Engine.Run (0.9f));
		Assert.Contains ("AdMob init", output);
		Assert.Contains ("AdMob banner created: YOUR_BANNER_AD_UNIT_ID BANNER BOTTOM", output);
		Assert.Contains ("AdMob interstitial requested", output);
		Assert.DoesNotContain ("shown", output);
		output = Output (() => Engine.Run (3f));
		Assert.Equal (2, output.Split ("shown").Length);
		Assert.True (AdMobAndroid.isInterstitalReady ());
	}

	[Fact]
	public void PowerDrainsByUsageEachTick () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Click ("Left Door Button");
		Click ("Open Map Button");
		Engine.Run (2.5f);
		Assert.Equal (96f, Game ().PowerLeft);
		Assert.Equal ("Power: 96%", Get<UILabel> ("Power Label").text);
	}

	[Fact]
	public void AtZeroPowerDoorsOpenAndStayOpenAndCameraZeroReturns () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Click ("Left Door Button");
		Click ("Right Door Button");
		Click ("Open Map Button");
		Game ().PowerLeft = 2f;
		Engine.Run (1.5f);
		Assert.Equal ("Power: 0%", Get<UILabel> ("Power Label").text);
		Assert.False (Game ().LeftDoor.Down || Game ().RightDoor.Down);
		Assert.True (Cam (0).enabled);
		Assert.False (Cam (1).enabled);
		Engine.Run (1f);
		Press (KeyCode.A);
		Assert.False (Game ().LeftDoor.Down);
	}

	[Fact]
	public void DoorClosesBySlidingDownAndOpensAgain () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Door door = Game ().RightDoor;
		Assert.Contains ("Sound played: Right Door", Output (() => Click ("Right Door Button")));
		Assert.True (door.Down);
		Engine.Run (2f);
		Assert.True (Vector3.Distance (door.transform.position, door.DownLocation) <= 0.01f);
		Press (KeyCode.D);
		Assert.False (door.Down);
		Engine.Run (2f);
		Assert.True (Vector3.Distance (door.transform.position, new Vector3 (2, 4, 2)) <= 0.01f);
	}

	[Fact]
	public void DoorButtonIsIgnoredWhilePausedDeadOutOfPowerOrMidSlide () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		GameObject button = GameObject.Find ("Left Door Button");
		Door door = Game ().LeftDoor;
		Time.timeScale = 0f;
		Engine.Click (button);
		Time.timeScale = 1f;
		Game ().Dead = true;
		Engine.Click (button);
		Game ().Dead = false;
		Game ().PowerLeft = 0f;
		Engine.Click (button);
		Assert.False (door.Down);
		Game ().PowerLeft = 100f;
		Click ("Left Door Button");
		Click ("Left Door Button");
		Assert.True (door.Down);
	}

	[Fact]
	public void MapButtonSwitchesViewsAndCameraButtonsShowTheirCamera () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Click ("Open Map Button");
		Assert.True (Cam (1).enabled && Get<UIPanel> ("Map Panel").enabled);
		Assert.False (Cam (0).enabled || Get<UIPanel> ("Doors Panel").enabled);
		Assert.Contains ("Sound played: Sound - Static", Output (() => Click ("Cam Button 4")));
		Assert.True (Cam (4).enabled);
		Assert.False (Cam (1).enabled);
		Click ("Open Map Button");
		Assert.True (Cam (0).enabled && Get<UIPanel> ("Doors Panel").enabled);
		Assert.False (Cam (4).enabled || Get<UIPanel> ("Map Panel").enabled);
	}

	[Fact]
	public void CameraButtonsNeedTheMapUpAndTimeRunning () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Click ("Cam Button 2");
		Assert.False (Cam (2).enabled);
		Click ("Open Map Button");
		Time.timeScale = 0f;
		Click ("Cam Button 2");
		Assert.False (Cam (2).enabled);
	}

	[Fact]
	public void NumberKeysSwitchCamerasOnlyWithPower () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Press (KeyCode.Alpha5);
		Assert.True (Cam (5).enabled);
		Assert.False (Cam (0).enabled);
		Game ().PowerLeft = 0f;
		Press (KeyCode.Alpha3);
		Assert.False (Cam (3).enabled);
		Assert.True (Cam (0).enabled);
	}

	[Fact]
	public void ClockAdvancesAMinuteEachHalfSecondAndWrapsTwelveToOne () {
		Load ("Game Scene");
		PlayerPrefs.SetInt ("Day", 2);
		Get<Clock> ("Game Manager").Minutes = 58;
		Engine.Run (0.6f);
		Assert.Equal ("Day 2 (12:59 AM)", Get<UILabel> ("Time Label").text);
		Engine.Run (0.5f);
		Assert.Equal ("Day 2 (1:00 AM)", Get<UILabel> ("Time Label").text);
	}

	[Fact]
	public void AtNextDayAtTheNightEndsAndTheNextOneLoads () {
		Load ("Game Scene");
		PlayerPrefs.SetInt ("Day", 2);
		Clock clock = Get<Clock> ("Game Manager");
		clock.Hour = 5;
		clock.Minutes = 59;
		Engine.Frame (Engine.Step);
		Click ("Open Map Button");
		Assert.Contains ("Sound played: Sound - Bell Toll", Output (() => Engine.Run (0.6f)));
		Assert.True (Get<UILabel> ("Success Label").enabled);
		Assert.True (Cam (0).enabled);
		Assert.False (Get<ToggleMap> ("Open Map Button").MapUp || Get<UIPanel> ("Map Panel").enabled);
		Engine.Run (1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("Day"));
		Assert.True (Fade ().Alpha > 0f);
		Engine.Run (5f);
		Assert.NotSame (clock, Get<Clock> ("Game Manager"));
		Assert.StartsWith ("Day 3 (12:0", Get<UILabel> ("Time Label").text);

		Load ("Game Scene");
		PlayerPrefs.SetInt ("Day", 2);
		Get<Enemy> ("Enemy").StartNode = Get<PositionNode> ("Left Door Node");
		RunUntil (() => Game ().Dead);
		Get<Clock> ("Game Manager").Hour = 5;
		Get<Clock> ("Game Manager").Minutes = 59;
		Engine.Run (2f);
		Assert.False (Get<UILabel> ("Success Label").enabled);
		Assert.Equal (1, PlayerPrefs.GetInt ("Day"));
		Engine.Run (5.2f);
		Assert.Equal ("Screamer", Application.loadedLevelName);
	}

	[Fact]
	public void EnemyRoamsAfterTwentySecondsToAFreeNodeThatListsItsNode () {
		Load ("Game Scene");
		Transform enemy = GameObject.Find ("Enemy").transform;
		RunUntil (() => enemy.position.z != 20f);
		Assert.InRange (Time.time, 20f, 30f);
		Assert.Equal (Get<PositionNode> ("Hall Node").GetPosition (), enemy.position);
		Assert.True (Get<PositionNode> ("Hall Node").Occupied);
		Assert.False (Get<PositionNode> ("Stage Node").Occupied);
	}

	[Fact]
	public void EnemyByAnOpenDoorKillsThePlayer () {
		Load ("Game Scene");
		PlayerPrefs.SetInt ("Day", 3);
		Get<Enemy> ("Enemy").StartNode = Get<PositionNode> ("Left Door Node");
		string output = Output (() => RunUntil (() => Game ().Dead));
		Assert.InRange (Time.time, 20f, 30f);
		Assert.Contains ("Sound played: Sound - Bell Toll", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("Day"));
		Assert.Equal (Get<PositionNode> ("End Node").GetPosition (), GameObject.Find ("Enemy").transform.position);
		Assert.True (Cam (0).enabled);
		Assert.False (Get<TouchLook> ("Main Camera").enabled || Get<MouseLook> ("Main Camera").enabled);
		Engine.Run (7.1f);
		Assert.Equal ("Screamer", Application.loadedLevelName);
	}

	[Fact]
	public void EnemyStaysWhileWatchedOrFromNextDayAtAndKillsOnlyByAnOpenDoor () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Click ("Open Map Button");
		Engine.Run (40f);
		Assert.Equal (20f, GameObject.Find ("Enemy").transform.position.z);

		Load ("Game Scene");
		Get<Clock> ("Game Manager").Hour = 6;
		Engine.Run (40f);
		Assert.Equal (20f, GameObject.Find ("Enemy").transform.position.z);

		Load ("Game Scene");
		Get<Enemy> ("Enemy").StartNode = Get<PositionNode> ("Left Door Node");
		Engine.Frame (Engine.Step);
		Click ("Left Door Button");
		Click ("Right Door Button");
		Engine.Run (40f);
		Assert.False (Game ().Dead);
		Assert.NotEqual (-3f, GameObject.Find ("Enemy").transform.position.x);
	}

	[Fact]
	public void ScreamerShowsTheDeadLabelAfterSevenSecondsThenTheMenu () {
		Load ("Screamer");
		Engine.Run (6.9f);
		Assert.False (Get<UISprite> ("Dead Label").enabled);
		Engine.Run (0.2f);
		Assert.True (Get<UISprite> ("Dead Label").enabled);
		Assert.True (Fade ().Alpha > 0f);
		Engine.Run (7f);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseFreezesTimeAndResumeOrQuitUnfreezes () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		AdMobAndroid.requestInterstital ("test");
		Assert.Contains ("AdMob interstitial shown", Output (() => Click ("Menu Button")));
		Assert.Equal (0f, Time.timeScale);
		float time = Time.time;
		Engine.Run (1f);
		Assert.Equal (time, Time.time);
		Click ("Resume Button");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (GameObject.Find ("Menu Panel"));
		Click ("Menu Button");
		Click ("Quit Button");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuOnlyHidesWithNoPower () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Game ().PowerLeft = 0f;
		Click ("Menu Button");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (GameObject.Find ("Menu Panel"));
	}

	static float TurnAfterDrag (string sensitivity, float x, float timeScale) {
		Load ("Game Scene");
		PlayerPrefs.SetString ("Sensitivity", sensitivity);
		Engine.Frame (Engine.Step);
		Time.timeScale = timeScale;
		Input.touches = new Touch[] { new Touch { position = new Vector2 (x, 300), deltaPosition = new Vector2 (5, 0), phase = TouchPhase.Moved } };
		Engine.Run (0.06f);
		return Camera.main.transform.eulerAngles.y;
	}

	[Fact]
	public void DragOnTheRightTwoThirdsTurnsTheCamera () {
		Assert.InRange (TurnAfterDrag ("", 900, 1f), 1f, 45f);
	}

	[Fact]
	public void TouchLookIgnoresTheLeftThirdAndPauseAndFollowsTheSensitivityPref () {
		Assert.Equal (0f, TurnAfterDrag ("", 300, 1f));
		Assert.Equal (0f, TurnAfterDrag ("", 900, 0f));
		float medium = TurnAfterDrag ("Medium", 900, 1f);
		Assert.True (TurnAfterDrag ("high", 900, 1f) > medium);
		Assert.True (TurnAfterDrag ("low", 900, 1f) < medium);
	}

	[Fact]
	public void FanSwaysByMaxRotationAngleAndBack () {
		Load ("Game Scene");
		Transform fan = GameObject.Find ("Fan").transform;
		Engine.Run (4f);
		Assert.InRange (Quaternion.Angle (fan.rotation, Quaternion.identity), 19f, 20.5f);
		Engine.Run (4f);
		Assert.InRange (Quaternion.Angle (fan.rotation, Quaternion.identity), 0f, 1f);
	}

	[Fact]
	public void WallTilingFollowsItsScale () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Vector2 tiling = Get<Renderer> ("Wall").material.mainTextureScale;
		Assert.Equal (3f, tiling.x, 4);
		Assert.Equal (1.2f, tiling.y, 4);
	}

	[Fact]
	public void ViewportCameraFollowsItsAnchors () {
		Load ("Game Scene");
		Engine.Frame (Engine.Step);
		Camera viewport = Get<Camera> ("Map Viewport Camera");
		Rect rect = viewport.rect;
		Assert.Equal (0.5f, rect.x + rect.width / 2f, 4);
		Assert.Equal (0.5f, rect.y + rect.height / 2f, 4);
		Assert.Equal (rect.height, viewport.orthographicSize, 4);
		GameObject.Find ("Map Bottom Right").transform.position = new Vector3 (2, -1, 5);
		Engine.Frame (Engine.Step);
		Assert.True (viewport.rect.width > rect.width && viewport.orthographicSize > rect.height);
	}

	[Fact]
	public void FadeOutDarkensTheViewToBlackOverGameTime () {
		Load ("Main Menu");
		Engine.Frame (Engine.Step);
		Fade ().FadeOut ();
		Engine.Run (1f);
		Assert.InRange (Fade ().Alpha, 0.4f, 0.6f);
		Engine.Run (1.1f);
		Assert.Equal (1f, Fade ().Alpha);
	}
}
