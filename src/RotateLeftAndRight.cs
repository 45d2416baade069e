/*
 * Sweeps an object about the world up axis through MaxRotationAngle degrees one way, then back,
 * without end. Each coroutine works in radians, adds the per-frame step to a running angle and
 * starts the other coroutine once the limit is passed. Because the sweep is measured from where
 * the last one ended, the object swings between its starting facing and one offset by the limit.
 */
using UnityEngine;
using System.Collections;

public class RotateLeftAndRight : MonoBehaviour {
	
	public float RotationSpeed = 5f;
	public float MaxRotationAngle = 20f;
	Quaternion initialRotation;
	
	// Use this for initialization
	void Start () {
		initialRotation = transform.rotation;
		StartCoroutine("RotateLeft");
	}
	
	IEnumerator RotateLeft () {
		float angle = 0;
		while (angle < (Mathf.Deg2Rad * MaxRotationAngle)) {
			transform.RotateAround(Vector3.up, (Mathf.Deg2Rad * RotationSpeed) * Time.deltaTime);
			angle += ((Mathf.Deg2Rad * RotationSpeed) * Time.deltaTime);
			yield return null;
		}
		StartCoroutine("RotateRight");
	}
	
	IEnumerator RotateRight () {
		float angle = 0;
		while (angle > -(Mathf.Deg2Rad * MaxRotationAngle)) {
			transform.RotateAround(Vector3.up, -(Mathf.Deg2Rad * RotationSpeed) * Time.deltaTime);
			angle -= ((Mathf.Deg2Rad * RotationSpeed) * Time.deltaTime);
			yield return null;
		}
		StartCoroutine("RotateLeft");
	}
}
