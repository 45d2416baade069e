// Stand-in for the Unity engine, which is not rebuilt here: the objects and components that the game's
// scripts call, and the Engine class through which the example and the tests play the engine's part
// (scenes built in code, frames stepped, clicks delivered).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null);
		}

		public override string ToString () {
			return name;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Invocation { Target = this, Method = methodName, Due = Time.time + time });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invocation { Target = this, Method = methodName, Due = Time.time + time, Rate = repeatRate });
		}

		/// <summary>
		/// Runs the routine to its first yield now; the engine resumes it once each frame after that.
		/// </summary>
		public void StartCoroutine (string methodName) {
			IEnumerator routine = (IEnumerator) GetType ().GetMethod (methodName, Engine.AnyMember).Invoke (this, null);
			if (routine.MoveNext ()) {
				Engine.coroutines.Add ((this, methodName, routine));
			}
		}

		public void StopCoroutine (string methodName) {
			Engine.coroutines.RemoveAll (c => c.Item1 == this && c.Item2 == methodName);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component> ();

		/// <summary>
		/// The new object joins the loaded scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { name = name, gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.Objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}
	}

	/// <summary>
	/// Positions and rotations are kept in world space; parent only carries the active flag down.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}
		public Vector3 localEulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 lossyScale { get { return localScale; } }

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation (worldPosition - position);
		}

		/// <summary>
		/// Turns about the world axis by angle radians.
		/// </summary>
		public void RotateAround (Vector3 axis, float angle) {
			rotation = Quaternion.AngleAxis (angle * Mathf.Rad2Deg, axis) * rotation;
		}
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;

		public static Camera main {
			get {
				return Engine.Objects.Where (o => o.activeInHierarchy && o.tag == "MainCamera")
					.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c && c.enabled);
			}
		}

		/// <summary>
		/// A perspective projection onto the whole screen, in pixels from the bottom left.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 p = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			float f = Screen.height / 2f / (float) Math.Tan (fieldOfView * Mathf.Deg2Rad / 2f);
			return new Vector3 (Screen.width / 2f + p.x / p.z * f, Screen.height / 2f + p.y / p.z * f, p.z);
		}
	}

	/// <summary>
	/// There is no sound device: Play writes what it plays to the console.
	/// </summary>
	public class AudioSource : Behaviour {
		public void Play () {
			Console.WriteLine ("Sound played: " + name);
		}
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Material : Object {
		public Vector2 mainTextureScale = new Vector2 (1, 1);

		public override string ToString () {
			return "tiling " + mainTextureScale;
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	/// <summary>
	/// The engine's own part: holds the loaded scene and runs its frames.
	/// </summary>
	public static class Engine {
		internal class Invocation {
			public MonoBehaviour Target;
			public string Method;
			public float Due, Rate;
		}

		internal const BindingFlags AnyMember = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public const float Step = 0.02f;
		public static List<GameObject> Objects = new List<GameObject> ();
		/// <summary>
		/// Builds a scene's objects by its name; set by the example and the tests.
		/// </summary>
		public static Action<string> SceneBuilder;
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static List<(MonoBehaviour, string, IEnumerator)> coroutines = new List<(MonoBehaviour, string, IEnumerator)> ();
		static double clock;

		/// <summary>
		/// Replaces the whole scene; Time.timeScale and PlayerPrefs carry over.
		/// </summary>
		public static void Load (string level) {
			Objects.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			Application.pendingLevel = null;
			Application.loadedLevelName = level;
			Console.WriteLine ("Scene loaded: " + level);
			SceneBuilder (level);
		}

		/// <summary>
		/// Starts afresh: game time at 0 and running, no prefs, no input.
		/// </summary>
		public static void Reset () {
			clock = Time.time = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.DeleteAll ();
			Input.keysHeld.Clear ();
			Input.touches = new Touch[0];
		}

		public static void Run (float seconds) {
			for (int i = (int) Math.Round (seconds / Step); i > 0; i--) {
				Frame (Step);
			}
		}

		/// <summary>
		/// One frame: Start, Update, due invokes, coroutines, LateUpdate, OnGUI, then a level load.
		/// </summary>
		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float) clock;
			Each ("Start");
			Each ("Update");
			foreach (Invocation invocation in invokes.ToArray ()) {
				while (invocation.Due <= Time.time && invokes.Contains (invocation)) {
					Call (invocation.Target, invocation.Method);
					if (invocation.Rate > 0f) {
						invocation.Due += invocation.Rate;
					} else {
						invokes.Remove (invocation);
					}
				}
			}
			foreach ((MonoBehaviour owner, string method, IEnumerator routine) in coroutines.ToArray ()) {
				if (owner.gameObject.activeInHierarchy && !routine.MoveNext ()) {
					coroutines.Remove ((owner, method, routine));
				}
			}
			Each ("LateUpdate");
			Each ("OnGUI");
			if (Application.pendingLevel != null) {
				Load (Application.pendingLevel);
			}
		}

		/// <summary>
		/// A tap on the object, as NGUI sends it: OnClick to each of its scripts.
		/// </summary>
		public static void Click (GameObject target) {
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ()) {
				Call (script, "OnClick");
			}
		}

		/// <summary>
		/// Calls the method on enabled scripts of active objects; Start once, before the first Update.
		/// </summary>
		static void Each (string method) {
			foreach (GameObject o in Objects.ToArray ()) {
				foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ()) {
					if (!script.enabled || !o.activeInHierarchy || script.started != (method != "Start")) {
						continue;
					}
					script.started = true;
					Call (script, method);
				}
			}
		}

		/// <summary>
		/// As in the engine, a script's exception is logged and the frame goes on.
		/// </summary>
		static void Call (MonoBehaviour target, string method) {
			try {
				MethodInfo info = target.GetType ().GetMethod (method, AnyMember);
				if (info != null) {
					info.Invoke (target, null);
				}
			} catch (TargetInvocationException e) {
				Console.WriteLine ("Exception in {0}.{1}: {2}", target.GetType ().Name, method, e.InnerException);
			}
		}
	}
}
