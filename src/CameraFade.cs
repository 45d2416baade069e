using UnityEngine;

/// <summary>
/// Darkens the camera's view to black: FadeOut raises a full-screen overlay to opaque over FadeTime
/// seconds of game time, short of the three seconds its callers wait before loading.
/// </summary>
public class CameraFade : MonoBehaviour {

	public float FadeTime = 2f;
	public float Alpha = 0f;
	bool fadingOut = false;

	public void FadeOut () {
		fadingOut = true;
	}

	// Update is called once per frame
	void Update () {
		if (fadingOut) {
			Alpha = Mathf.Clamp (Alpha + Time.deltaTime / FadeTime, 0f, 1f);
		}
	}

	void OnGUI () {
		if (Alpha <= 0f) {
			return;
		}
		// Drawn last, over everything else.
		GUI.depth = -1000;
		GUI.color = new Color (0f, 0f, 0f, Alpha);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
