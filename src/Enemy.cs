/*
 * Moves an enemy between position nodes on a timer and ends the run when it stands beside an open
 * door. Tick randomly calls Move, which holds still while the player is watching a camera. Beside
 * an open door the enemy jumps to that node's EndNode, marks the player dead, switches to camera
 * 0, disables looking, turns the view toward it and loads the screamer scene after 2 and then 5
 * seconds. Otherwise it hops to a random free neighbour, moving the Occupied flag with it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Enemy : MonoBehaviour {
	
	public PositionNode StartNode;
	public float TickTime = 1f;
	PositionNode currentNode;
	Vector3 startLocation;
	CameraManager cameraManager;
	GameManager gameManager;
	Clock clock;
	Camera mainCam;
	
	void Start () {
		mainCam = Camera.main;
		startLocation = transform.position;
		currentNode = StartNode;
		currentNode.Occupied = true;
		// The first tick comes 20 seconds after start, then one every TickTime seconds.
		InvokeRepeating("Tick", 20f, TickTime);
		cameraManager = GameObject.Find ("Game Manager").GetComponent<CameraManager>();
		gameManager = GameObject.Find ("Game Manager").GetComponent<GameManager>();
		clock = GameObject.Find ("Game Manager").GetComponent<Clock>();
	}
	
	void Tick () {
		// Moves on roughly one tick in three, only while alive and before the clock reaches the
		// next day; 12 AM counts as hour 0.
		if (UnityEngine.Random.Range(0,3) == 0 && !gameManager.Dead && clock.Hour % 12 < clock.NextDayAt) {
			Move();
		}
	}
	
	void Move () {
		if (cameraManager.IsWatchingCamera()) {
			return;
		}
		transform.LookAt(new Vector3(mainCam.transform.position.x, transform.position.y, mainCam.transform.position.z));
		// snap the facing to the nearest right angle
		Vector3 eulers = transform.eulerAngles;
		eulers.y = (Mathf.Round(eulers.y / 90) * 90);
		transform.eulerAngles = eulers;
		// A door's Down is false when open, so this fires only when the node's door is open; the
		// Dead check keeps a second enemy from repeating the death sequence.
		if (currentNode.ByDoor != null && !currentNode.ByDoor.Down && !gameManager.Dead) {
			transform.position = currentNode.EndNode.GetPosition();
			gameManager.Dead = true;
			Debug.Log ("DEAD!!!!!!!!!!!!!");
			GameObject.Find ("Game Manager").GetComponent<CameraManager>().EnableCamera(0);
			mainCam.GetComponent<TouchLook>().enabled = false;
			mainCam.GetComponent<MouseLook>().enabled = false;
			mainCam.transform.LookAt(new Vector3(transform.position.x, mainCam.transform.position.y, transform.position.z));
			GameObject.Find("Sound - Bell Toll").GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("Day", 1);
			Invoke ("KillPlayer", 2);
			return;
		}
		List<PositionNode> possibleNeighbours = new List<PositionNode>();
		// pick a neighbour
		GameObject[] nodeObjects = GameObject.FindGameObjectsWithTag("Node");
		foreach (GameObject nodeObject in nodeObjects) {
			PositionNode node = nodeObject.GetComponent<PositionNode>();
			// A candidate qualifies when currentNode is listed in the candidate's own Neighbours
			// array, and occupied nodes are skipped so enemies do not stack on one node.
			if (node.IsNeighbour(currentNode) && !node.Occupied) {
				possibleNeighbours.Add(node);
			}
		}
		// With no free neighbour the enemy stays where it is until a later tick.
		if (possibleNeighbours.Count > 0) {
			PositionNode nextNode = possibleNeighbours[UnityEngine.Random.Range(0, possibleNeighbours.Count)];
			transform.position = nextNode.GetPosition();
			currentNode.Occupied = false;
			nextNode.Occupied = true;
			currentNode = nextNode;
		}
	}
	
	void KillPlayer() {
		mainCam.GetComponent<CameraFade>().FadeOut();
		Invoke ("GoToScreamer", 5);
	}
	
	void GoToScreamer() {
		Application.LoadLevel("Screamer");
	}
	
	void GoHome() {
		transform.position = startLocation;
		currentNode = StartNode;
	}
}
