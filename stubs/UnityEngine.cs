// A plain stand-in for the Unity engine: only what the game's scripts call, and the frame loop
// (Application.Frame) and scene registry (Application.levels) that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// The copy is always active, keeps the prefab's name and ignores rotation; Unity's clone
		/// keeps the original's active state and gets "(Clone)" appended to its name.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var prefab = (GameObject)original;
			var copia = new GameObject (prefab.name) { layer = prefab.layer };
			copia.components.Clear ();
			foreach (var c in prefab.components) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = copia;
				copia.components.Add (k);
			}
			copia.transform = copia.GetComponent<Transform> ();
			copia.transform.position = position;
			return copia;
		}

		internal static void Call (object target, string method, params object[] args) {
			target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (target, args);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public Transform transform;
		public int layer;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name) { return scene.Find (g => g.activeSelf && g.name == name); }
		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// Methods are looked up by name on each component, private ones included, and a name no
		/// component has is skipped silently, where Unity by default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (var c in components.ToList ()) Call (c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component { public Vector3 position; }
	public class Rigidbody : Component { }
	public class BoxCollider : Component { public Vector3 size; }

	public class MonoBehaviour : Component {
		internal bool started;
		internal static List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>> ();

		static void At (float seconds, Action action) {
			pending.Add (new KeyValuePair<float, Action> (Time.time + seconds, action));
		}

		public void Invoke (string methodName, float time) { At (time, () => Call (this, methodName)); }

		/// <summary>
		/// When a coroutine is started from Start or Update, a yield of anything but WaitForSeconds
		/// resumes among that same frame's due calls, not in the next frame as in Unity.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) At ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine (routine));
		}

		public static void print (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time, deltaTime = 0.02f;
		internal static int frames;
	}

	public static class Application {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		static string next;

		public static void LoadLevel (string name) { next = name; }

		// One fixed frame: Start on new behaviours, FixedUpdate and Update, then what is due, then a level change.
		public static void Frame () {
			Time.time = ++Time.frames * Time.deltaTime;
			var behaviours = GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in behaviours.Where (b => !b.started).ToList ()) {
				b.started = true;
				Object.Call (b, "Start");
			}
			foreach (var method in new[] { "FixedUpdate", "Update" })
				foreach (var b in behaviours) Object.Call (b, method);
			var due = MonoBehaviour.pending.Where (p => p.Key <= Time.time).ToList ();
			MonoBehaviour.pending.RemoveAll (p => p.Key <= Time.time);
			foreach (var p in due) p.Value ();
			if (next == null) return;
			GameObject.scene.Clear ();
			MonoBehaviour.pending.Clear ();
			levels[next] ();
			Console.WriteLine ("level loaded: " + next);
			next = null;
		}
	}

	public struct Resolution { public int width, height; }

	public static class Screen {
		public static Resolution currentResolution;
		public static int width, height;
		public static bool fullScreen;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Console.WriteLine ("resolution set: " + width + "x" + height + (fullscreen ? " fullscreen" : ""));
		}
	}

	public static class Mathf {
		public static float Round (float f) { return (float)Math.Round (f); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public struct Touch { public int fingerId; public Vector2 position; }

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit { public Vector3 point; public Transform transform; }

	// Looks straight down: screen point (x, y) is world (x, z).
	public class Camera : Component {
		public static Camera main { get { return GameObject.scene.Where (g => g.activeSelf).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null); } }

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray (new Vector3 (position.x, transform.position.y, position.y), new Vector3 (0, -1, 0));
		}
	}

	public static class Physics {
		// The nearest active box that the ray meets within maxDistance (slab test).
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			float nearest = float.PositiveInfinity;
			foreach (var g in GameObject.scene.Where (g => g.activeSelf)) {
				var box = g.GetComponent<BoxCollider> ();
				if (box == null) continue;
				float t0 = 0, t1 = maxDistance;
				for (int i = 0; i < 3; i++) {
					float a = (g.transform.position[i] - box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					float b = (g.transform.position[i] + box.size[i] / 2 - ray.origin[i]) / ray.direction[i];
					t0 = Math.Max (t0, Math.Min (a, b));
					t1 = Math.Min (t1, Math.Max (a, b));
				}
				if (!(t0 <= t1) || t0 >= nearest) continue;
				nearest = t0;
				hitInfo = new RaycastHit { point = ray.origin + ray.direction * t0, transform = g.transform };
			}
			return hitInfo.transform != null;
		}
	}

	public struct LayerMask {
		public int value;
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
		/// <summary>
		/// Only these three names are known; in Unity layer numbers come from the project's layer
		/// settings.
		/// </summary>
		public static int NameToLayer (string layerName) { return layerName == "Default" ? 0 : layerName == "UI" ? 5 : layerName == "Piso" ? 8 : -1; }
		public static int GetMask (params string[] layerNames) { return layerNames.Sum (n => 1 << NameToLayer (n)); }
	}

	public class AudioClip : Object { public float length; }

	public class AudioSource : Component {
		public AudioClip clip;
		float end = -1;
		public bool isPlaying { get { return Time.time < end; } }

		public void Play () {
			end = Time.time + clip.length;
			Console.WriteLine (gameObject.name + " plays " + clip.name);
		}
	}

	public class Animator : Component {
		public void SetTrigger (string name) { Console.WriteLine (gameObject.name + " trigger: " + name); }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			var d = target - current;
			float m = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
