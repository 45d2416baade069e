/*
 * Slides a door between its starting position and DownLocation, playing its audio on each move.
 * Down is set the moment a move starts, true when closing and false when opening. Toggle does
 * nothing while a slide is in progress, and each coroutine covers a fraction of the remaining
 * distance per frame until within 0.01 units.
 */
using UnityEngine;
using System.Collections;

public class Door : MonoBehaviour {

	public Vector3 DownLocation;
	public bool Down;
	Vector3 startLocation;
	bool moving = false;
	float speed = 5f;
	
	// Use this for initialization
	void Start () {
		startLocation = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Toggle() {
		if (moving) {
			return;
		}
		if (!Down) {
			CloseDoor();
		} else {
			OpenDoor();
		}
	}
	
	public void OpenDoor () {
		Down = false;
		GetComponent<AudioSource>().Play();
		// OpenDoor can be called directly in mid-slide, bypassing Toggle's guard, so it stops a
		// running close first to keep the two coroutines from pulling the door opposite ways.
		StopCoroutine("Close");
		StartCoroutine("Open");
	}
	
	public void CloseDoor() {
		Down = true;
		GetComponent<AudioSource>().Play();
		StartCoroutine("Close");
	}
	
	IEnumerator Close() {
		moving = true;
		while (Vector3.Distance(transform.position, DownLocation) > 0.01f) {
			transform.position = Vector3.Lerp (transform.position, DownLocation, Time.deltaTime * speed);
			yield return null;
		}
		moving = false;
	}
	
	IEnumerator Open() {
		moving = true;
		while (Vector3.Distance(transform.position, startLocation) > 0.01f) {
			transform.position = Vector3.Lerp (transform.position, startLocation, Time.deltaTime * speed);
			yield return null;
		}
		moving = false;
	}
}
