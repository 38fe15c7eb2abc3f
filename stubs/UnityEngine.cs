// Stand-in for the Unity engine: only the members that the project calls, plus Engine, the frame
// loop that a host program drives in Unity's place. Nothing is drawn; GUI elements are rectangles
// in screen pixels, and PlayerPrefs lives in a plain text file in the current folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		// A missing or destroyed object is false, as in Unity.
		public static implicit operator bool (Object exists) {
			return !ReferenceEquals(exists, null) && !exists.destroyed;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public string tag { get { return gameObject.tag; } }

		// This object's components of type T and those of its active children, depth first.
		public T[] GetComponentsInChildren<T> () where T : Component {
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T> (Transform t, List<T> found) where T : Component {
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components) {
				if (c is T) found.Add((T)c);
			}
			foreach (Transform child in t.children) Collect(child, found);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Debug.Log(message);
		}

		// Calls the named method of this behaviour once the delay has passed.
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, delay = time });
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// The first active object of that name, or null.
		public static GameObject Find (string name) {
			foreach (GameObject o in Engine.objects) {
				if (o.name == name && o.activeInHierarchy) return o;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}
	}

	// Positions are in viewport units: (0,0) is the bottom left of the screen, (1,1) the top right.
	public class Transform : Component {
		public Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class GUIElement : Component {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUITexture : GUIElement {
		public Rect pixelInset;

		// The transform's position in viewport units times the screen size, plus the pixel inset.
		public Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement {
		public string text = "";
		public int fontSize;
	}

	public struct Ray {
		public Vector3 origin;
	}

	// There is no 3D scene, so the ray only carries the screen point it was cast from.
	public class Camera : Component {
		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = position };
		}
	}

	public class Input {
		public static Vector3 mousePosition;
		internal static bool pressed;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && pressed;
		}
	}

	public class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	// One "key=value" line a key, read and written at each call.
	public class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";

		static Dictionary<string, string> Read () {
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (!File.Exists(path)) return prefs;
			foreach (string line in File.ReadAllLines(path)) {
				int split = line.IndexOf('=');
				if (split > 0) prefs[line.Substring(0, split)] = line.Substring(split + 1);
			}
			return prefs;
		}

		public static string GetString (string key) {
			string value;
			return Read().TryGetValue(key, out value) ? value : "";
		}

		public static void SetString (string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pref in prefs) lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(path, lines);
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			SetString(key, value.ToString());
		}

		public static bool HasKey (string key) {
			return Read().ContainsKey(key);
		}
	}

	// No store, browser or other scene is reached: the requests are printed, and the scene asked
	// for is kept for the host to load.
	public class Application {
		public static string askedLevel;

		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}

		public static void LoadLevel (string name) {
			askedLevel = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	public class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// The game's sign-in service is not rebuilt: the screens asked for are printed.
	public class Social {
		public static void ShowAchievementsUI () {
			Debug.Log("Social: achievements screen");
		}

		public static void ShowLeaderboardUI () {
			Debug.Log("Social: leaderboard screen");
		}
	}

	// The host's side of the engine: it builds a scene, presses the mouse and runs frames.
	public class Engine {
		public const float frameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();

		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float delay;
		}

		internal static void Call (Component target, string method) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, null);
		}

		// Destroys the scene, as loading another one does.
		public static void Clear () {
			foreach (GameObject o in objects) {
				o.destroyed = true;
				foreach (Component c in o.components) c.destroyed = true;
			}
			objects.Clear();
			invokes.Clear();
			Application.askedLevel = null;
		}

		// A press of the primary button at the given pixels, seen by the next frame.
		public static void Press (float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.pressed = true;
		}

		// Start once on each new behaviour, Update on the active ones, then the Invokes that are due.
		public static void Frame () {
			Time.deltaTime = frameTime * Time.timeScale;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started && b) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b && b.gameObject.activeInHierarchy) Call(b, "Update");
			}
			foreach (Invocation i in invokes.ToArray()) {
				i.delay -= Time.deltaTime;
				if (i.delay <= 0 && invokes.Remove(i) && i.target) Call(i.target, i.method);
			}
			Input.pressed = false;
		}

		public static void Run (float seconds) {
			for (float t = 0; t < seconds; t += frameTime) Frame();
		}
	}
}
