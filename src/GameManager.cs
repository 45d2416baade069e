/*
 * Tracks power and player death. Every TickAmount seconds Tick subtracts Usage from PowerLeft,
 * clamps it at 0 and updates the label. Each frame with power, Update handles the A and D door
 * keys and sets Usage to one per closed door plus one while a camera is watched, so two closed
 * doors and a camera take 100 to 97 per tick. With no power, Update forces both doors open.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public Door LeftDoor;
	public Door RightDoor;
	public float PowerLeft = 100f;
	public float TickAmount = 1f;
	public float Usage = 0f;
	public bool Dead = false;
	public UILabel PowerLabel;
	private CameraManager cameraManager;
	
	// Use this for initialization
	void Start () {
		cameraManager = GetComponent<CameraManager>();
		InvokeRepeating ("Tick", TickAmount, TickAmount);
	}
	
	// Update is called once per frame
	void Update () {
		if (PowerLeft > 0f) {
			if (Dead) {
				return;
			}
			if (Input.GetKey (KeyCode.A)) {
				LeftDoor.Toggle();
			}
			if (Input.GetKey (KeyCode.D)) {
				RightDoor.Toggle();
			}
			CalculateUsage();
		} else {
			if (LeftDoor.Down) {
				LeftDoor.OpenDoor();
			}
			if (RightDoor.Down) {
				RightDoor.OpenDoor();
			}
		}
	}
	
	void Tick () {
		if (PowerLeft > 0f) {
			PowerLeft -= Usage;
		}
		if (PowerLeft < 0f) {
			PowerLeft = 0f;
		}
		PowerLabel.text = string.Format ("Power: {0}%", PowerLeft);
	}
	
	void CalculateUsage () {
		float usage = 0;
		if (LeftDoor.Down) {
			usage++;
		}
		if (RightDoor.Down) {
			usage++;
		}
		if (cameraManager.IsWatchingCamera()) {
			usage++;
		}
		Usage = usage;
	}
}
