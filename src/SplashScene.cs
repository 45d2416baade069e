/*
 * After 4 seconds, fades the camera, then 4 seconds later loads a random entry of AdScenes; the
 * integer Random.Range leaves out its upper bound, so every index is valid.
 */
using UnityEngine;

public class SplashScene : MonoBehaviour {
	
	public string[] AdScenes;
	
	// Use this for initialization
	void Start () {
		Invoke ("FadeOut", 4);
	}
	
	void FadeOut() {
		Camera.main.GetComponent<CameraFade>().FadeOut();
		Invoke ("NextScene", 4);
	}
	
	void NextScene() {
		string scene = AdScenes[Random.Range(0, AdScenes.Length)];
		Application.LoadLevel (scene);
	}
}
