/*
 * Runs an in-game clock that adds one minute every interval seconds and shows it on TimeLabel.
 * Reaching NextDayAt while alive announces success, returns to camera 0 and closes the map. NewDay
 * then fades out, saves the incremented day and reloads the scene.
 */
using UnityEngine;

public class Clock : MonoBehaviour {
	public int Hour;
	public int Minutes;
	public int NextDayAt = 6;

	public float interval = 0.5f;

	public UILabel TimeLabel;

	public UILabel SuccessLabel;

	public Camera mainCam;



	private float lastChange;
	private bool am = true;

	private int day;

	// Use this for initialization
	void Start () 
	{
		day = PlayerPrefs.GetInt("Day");

		SuccessLabel.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// With interval 0.5, one in-game hour takes 30 real seconds, so five hours take 150
		// seconds.
		if(Time.time - lastChange > interval)
		{
			Minutes++;

			if(Minutes == 60)
			{
				Minutes = 0;
				Hour++;

				// Checked before the 13-to-1 wrap; a dead player does not reach the next day.
				if(Hour == NextDayAt && !GetComponent<GameManager>().Dead)
				{
					GameObject.Find("Sound - Bell Toll").GetComponent<AudioSource>().Play();
					SuccessLabel.enabled = true;

					gameObject.GetComponent<CameraManager>().EnableCamera(0);

					ToggleMap map = GameObject.Find("Open Map Button").GetComponent<ToggleMap>(); 

					if(map.MapUp)
						map.Toggle();

					Invoke("NewDay",1f);
				}

				if(Hour == 13)
				{
					Hour = 1;
				}
			}

			lastChange = Time.time;
			TimeLabel.text = string.Format("Day {0} ({1}:{2:00} AM)", day, Hour, Minutes);
		}
	}

	void NewDay()
	{
		mainCam.GetComponent<CameraFade>().FadeOut();

		day++;
		PlayerPrefs.SetInt("Day",day);

		// Reloading the scene runs Start again, which reads the saved day.
		Invoke("GoToNextDay",5f);
	}

	void GoToNextDay()
	{
		Application.LoadLevel("Game Scene");
	}
}
