/*
 * Turns the camera from touch drags on the right two-thirds of the screen, scaled by a sensitivity
 * setting read from PlayerPrefs. Update adds each drag to a target yaw, or to a pitch unless axes
 * is MouseX, held in rotationX or rotationY, and eases the local rotation toward it. Update2 and
 * the sensitivity helpers share those sensitivity and rotation fields.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class TouchLook : MonoBehaviour {

	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	
	public float minimumX = -360F;
	public float maximumX = 360F;
	
	public float minimumY = -60F;
	public float maximumY = 60F;
	
	float rotationY = 0F;
	float rotationX = 0F;
	
	public float smoothing = 1.6f;

	void Start ()
	{
		if (rigidbody)
			rigidbody.freezeRotation = true;
		
		string sens = PlayerPrefs.GetString("Sensitivity").ToLower();
		// Any unrecognised setting keeps a factor of 1; for example "High" is lowercased to high
		// and turns the default 15 into 30.
		float n = 1f;
		if (sens == "high") {
			n = 2f;
		} else if (sens == "medium") {
			n = 1f;
		} else if (sens == "low") {
			n = 0.5f;
		}
		sensitivityX *= n;
		sensitivityY *= n;
	}
	void Update() {
		if (Time.timeScale == 0f) {
			return;
		}
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Moved) {	
					// Integer division sets the boundary: at 1920 pixels wide it is 1920 / 6 * 2 =
					// 640, so only touches right of the first third steer.
					if (touch.position.x >= Screen.width / 6 * 2) {
						// A drag under one pixel horizontally is ignored, in pitch mode as well.
						if (touch.deltaPosition.x > -1f && touch.deltaPosition.x < 1f) {
							continue;
						}
						float mX = touch.deltaPosition.x * 0.1f;
						float mY = touch.deltaPosition.y * 0.1f;
						if (axes == RotationAxes.MouseX) {
							// Scaling by 0.1 and clamping to plus or minus 1 cap each frame's turn
							// at sensitivityX degrees.
							mX = Mathf.Clamp (mX, -1f, 1f);
							rotationX += mX * sensitivityX;
							// The target is applied only while within 90 degrees of the current
							// rotation. The easing fraction at 60 fps with smoothing 1.6 is about
							// 0.0167 * 10 / 1.6, roughly 0.10, and the first touch applied ends
							// the frame.
							if (Quaternion.Angle(Quaternion.Euler(0, rotationX, 0), transform.localRotation) < 90f) {
								transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(0, rotationX, 0), Time.deltaTime * 10f / smoothing);
								return;
							}
						} else {
							mY = Mathf.Clamp (mY, -1f, 1f);
							rotationY += mY * sensitivityY * -1f;
							if (Quaternion.Angle(Quaternion.Euler(rotationY, 0, 0), transform.localRotation) < 90f) {
								transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(rotationY, 0, 0), Time.deltaTime * 10f / smoothing);
								return;
							}
						}
					}
				}
			}
		}
	}
	
	void Update2 ()
	{
		if (Input.touchCount > 0) {
			// Proceeds only if every touch is moving; a touch in the left third passes only when a
			// second touch exists and is not in the right quarter.
			for (int i = 0; i < Input.touches.Length; i++) {
				Touch touch = Input.touches[i];
				if (touch.phase == TouchPhase.Moved) {	
					
					if (touch.position.x < Screen.width / 6 * 2) {
						if (Input.touchCount > 1) {
							Touch touch2 = Input.touches[(i == 0 ? 1 : 0)];
							if (touch2.position.x > Screen.width / 4 * 3) {
								return;
							}
						} else {
							return;
						}
					}
				} else {
					return;
				}
			}
		} else {
			return;
		}
		if (axes == RotationAxes.MouseXAndY)
		{
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(0, rotationX, 0), Time.deltaTime * 10f / smoothing);
		}
		else if (axes == RotationAxes.MouseX)
		{
			rotationX += Input.GetAxis("Mouse X") * sensitivityX;
			if (Quaternion.Angle(Quaternion.Euler(0, rotationX, 0), transform.localRotation) < 90f) {
				transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(0, rotationX, 0), Time.deltaTime * 10f / smoothing);
			}
		}
		else
		{
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(-rotationY, 0, 0), Time.deltaTime * 10f / smoothing);
		}
		
	}
	
	
	/// <summary>
	/// Divides X by 4 and Y by 2; ResetSensitivity multiplies by the same factors, so one reset
	/// undoes one lowering.
	/// </summary>
	void LowerSensitivity() {
		sensitivityX /= 4;
		sensitivityY /= 2;
	}
	
	void ResetSensitivity() {
		sensitivityX *= 4;
		sensitivityY *= 2;
	}
}
