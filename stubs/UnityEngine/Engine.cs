// Stand-in for the game engine (UnityEngine): the frame loop, scene loading, touches and keys, and
// the screen drawn as text. Nothing is rendered. Engine is not the engine's own API: it is the
// handle that the example uses to register its scenes and run the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = 0.02f;
		public static string[] buildOrder = new string[0];
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quitRequested;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Object> doomed = new List<Object>();
		internal static long counter;
		internal static string pendingScene;
		static int frame;
		static bool building;
		static GameObject pressed;

		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float due, rate;
			public long seq;
		}

		// Starts a new run at the first scene of the build order; PlayerPrefs are kept.
		public static void Start() {
			foreach(GameObject go in roots.ToArray())
				DestroyNow(go);
			components.Clear();
			invokes.Clear();
			doomed.Clear();
			frame = 0;
			Time.time = 0;
			quitRequested = false;
			AudioListener.pause = false;
			Input.EndFrame();
			Random.Seed();
			Load(buildOrder[0]);
		}

		// An object built outside any scene: never found, awoken, started or updated itself.
		public static GameObject Prefab(GameObject go) {
			roots.Remove(go);
			go.prefab = true;
			return go;
		}

		public static void Touch(TouchPhase phase, Vector2 point) {
			Input.Touch(phase, point);
		}

		public static void Key(KeyCode key) {
			Input.keys.Add(key);
		}

		public static void Frame() {
			frame++;
			// Every frame lasts exactly frameTime, so after frame 50 the time is 1.0. Unity
			// measures the real time between frames.
			Time.deltaTime = frameTime;
			Time.time = frame * frameTime;
			foreach(Component c in components.ToArray())
				if(!c.started && c.awoken && Runs(c)) {
					c.started = true;
					Call(c, "Start");
				}
			if(Input.GetMouseButtonDown(0)) {
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				pressed = hit.collider ? hit.collider.gameObject : null;
				Send(pressed, "OnMouseDown");
			}
			if(Input.GetMouseButtonUp(0)) {
				Send(pressed, "OnMouseUp");
				pressed = null;
			}
			foreach(Component c in components.ToArray())
				if(c.started && Runs(c))
					Call(c, "Update");
			foreach(Invocation i in invokes.OrderBy(i => i.due).ThenBy(i => i.seq).ToArray()) {
				if(i.due > Time.time + 0.0001f || !invokes.Contains(i))
					continue;
				if(i.rate > 0)
					i.due += i.rate;
				else
					invokes.Remove(i);
				if(i.target)
					Call(i.target, i.method);
			}
			foreach(Object o in doomed.ToArray())
				DestroyNow(o);
			doomed.Clear();
			Sweep();
			if(pendingScene != null)
				Load(pendingScene);
			Input.EndFrame();
		}

		static void Load(string scene) {
			pendingScene = null;
			foreach(GameObject go in roots.ToArray())
				if(!go.keep)
					DestroyNow(go);
			Sweep();
			Application.loadedLevelName = scene;
			Application.loadedLevel = Array.IndexOf(buildOrder, scene);
			building = true;
			scenes[scene]();
			building = false;
			foreach(GameObject go in roots.ToArray())
				Wake(go);
		}

		static void DestroyNow(Object o) {
			if(o.destroyed)
				return;
			o.destroyed = true;
			if(o is GameObject go) {
				foreach(Transform t in go.transform.children.ToArray())
					DestroyNow(t.gameObject);
				foreach(Component c in go.components)
					c.destroyed = true;
				go.transform.destroyed = true;
				if(go.transform.parent)
					go.transform.parent.children.Remove(go.transform);
				roots.Remove(go);
			}
			else if(o is Component c)
				c.gameObject.components.Remove(c);
		}

		// Drops the destroyed components and their pending invokes, once after a batch.
		static void Sweep() {
			components.RemoveAll(c => c.destroyed);
			invokes.RemoveAll(i => i.target.destroyed);
		}

		// Awake, once, for each component of an active object of the running scene.
		internal static void Wake(GameObject go) {
			if(building || !go.live || !go.activeInHierarchy)
				return;
			foreach(Component c in go.components.ToArray())
				if(!c.awoken) {
					c.awoken = true;
					Call(c, "Awake");
				}
			foreach(Transform t in go.transform.children.ToArray())
				Wake(t.gameObject);
		}

		internal static bool Runs(Component c) {
			return !c.destroyed && c.gameObject.live && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		// A copy of the object and its children; each component a new instance with the public
		// fields of the original, arrays copied.
		internal static GameObject Copy(GameObject original) {
			GameObject go = new GameObject(original.name);
			go.tag = original.tag;
			go.activeSelf = original.activeSelf;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localScale = original.transform.localScale;
			go.transform.eulerAngles = original.transform.eulerAngles;
			foreach(Component c in original.components) {
				Component n = (Component)Activator.CreateInstance(c.GetType());
				foreach(FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					object v = f.GetValue(c);
					f.SetValue(n, v is Array a ? a.Clone() : v);
				}
				go.Attach(n);
			}
			foreach(Transform t in original.transform.children) {
				GameObject child = Copy(t.gameObject);
				child.transform.parent = go.transform;
				child.transform.localPosition = t.localPosition;
			}
			return go;
		}

		internal static void Schedule(MonoBehaviour target, string method, float time, float rate) {
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + time, rate = rate, seq = counter++ });
		}

		// Active objects of the running scene, parents before their children.
		internal static List<GameObject> Active() {
			List<GameObject> found = new List<GameObject>();
			foreach(GameObject go in roots.ToArray())
				Collect(go.transform, found);
			return found;
		}

		static void Collect(Transform t, List<GameObject> found) {
			if(t.destroyed || !t.gameObject.activeSelf)
				return;
			found.Add(t.gameObject);
			foreach(Transform c in t.children)
				Collect(c, found);
		}

		static void Send(GameObject go, string message) {
			if(go)
				foreach(Component c in go.components.ToArray())
					if(c is MonoBehaviour)
						Call(c, message);
		}

		static void Call(Component c, string method) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(m == null)
				return;
			try {
				m.Invoke(c, null);
			}
			catch(TargetInvocationException e) {
				// As in the engine, a script's exception is logged and the frame goes on.
				Console.WriteLine("Exception in " + c.GetType().Name + "." + method + ": " + e.InnerException);
			}
		}

		// A line for each object in view with an enabled sprite, a text or a collider, top to bottom:
		// its name, tag, screen x and y (of its collider where it has one), then its text or sprite.
		public static string ScreenText() {
			Camera cam = Camera.main;
			List<KeyValuePair<Vector3, string>> lines = new List<KeyValuePair<Vector3, string>>();
			foreach(GameObject go in Active()) {
				SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
				TextMesh text = go.GetComponent<TextMesh>();
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				bool drawn = sprite != null && sprite.enabled;
				if(cam == null || !(drawn || text != null || (box != null && box.enabled)))
					continue;
				Vector3 p = cam.WorldToScreenPoint(box != null ? (Vector3)box.centre : go.transform.position);
				if(p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height)
					continue;
				string shows = text != null ? "\"" + text.text + "\"" : drawn && sprite.sprite != null ? sprite.sprite.name : "";
				lines.Add(new KeyValuePair<Vector3, string>(p, go.name + " [" + go.tag + "] " + Mathf.RoundToInt(p.x) + "," + Mathf.RoundToInt(p.y) + " " + shows));
			}
			StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
			foreach(KeyValuePair<Vector3, string> line in lines.OrderByDescending(l => Mathf.RoundToInt(l.Key.y)).ThenBy(l => l.Key.x))
				screen.Append(line.Value).Append('\n');
			return screen.ToString();
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		/// <summary>
		/// The size is fixed at 480 by 800 pixels, whereas Unity reports the real screen.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		public static string loadedLevelName = "";
		public static int loadedLevel;
		/// <summary>
		/// Both values are fixed here, whereas Unity reports the actual device and its network.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.pendingScene = name;
		}
		public static void LoadLevel(int index) {
			Engine.pendingScene = Engine.buildOrder[index];
		}
		/// <summary>
		/// Only prints the address, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL: " + url);
		}
		public static void CaptureScreenshot(string filename) {
			// Writes the screen as text rather than as an image, whereas Unity saves a PNG.
			System.IO.File.WriteAllText(filename, Engine.ScreenText());
			Console.WriteLine("CaptureScreenshot: " + filename);
		}
		public static void Quit() {
			// Only sets the flag that ends the host's loop, whereas Unity closes the application.
			Console.WriteLine("Quit");
			Engine.quitRequested = true;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape, LeftArrow, RightArrow }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// A touch drives the mouse too, as on a phone.
	public static class Input {
		static bool down, held, up;
		static Touch[] current = new Touch[0];
		internal static List<KeyCode> keys = new List<KeyCode>();
		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}
		public static bool GetMouseButton(int button) {
			return button == 0 && held;
		}
		public static bool GetMouseButtonUp(int button) {
			return button == 0 && up;
		}
		public static bool GetKeyDown(KeyCode key) {
			return keys.Contains(key);
		}

		internal static void Touch(TouchPhase phase, Vector2 point) {
			if(phase == TouchPhase.Ended && current.Length > 0)
				point = current[0].position;
			mousePosition = point;
			down = phase == TouchPhase.Began;
			up = phase == TouchPhase.Ended;
			held = !up;
			current = new[] { new Touch { phase = phase, position = point } };
		}

		internal static void EndFrame() {
			down = up = false;
			keys.Clear();
			if(current.Length > 0 && current[0].phase == TouchPhase.Ended)
				current = new Touch[0];
			else if(current.Length > 0)
				current[0].phase = TouchPhase.Stationary;
			held = current.Length > 0;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are held in memory only and last as long as the process. Unity saves them to
		/// disk.
		/// </summary>
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}
		public static void SetInt(string key, int value) {
			values[key] = value;
		}
		public static float GetFloat(string key, float defaultValue = 0f) {
			return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}
		public static void SetFloat(string key, float value) {
			values[key] = value;
		}
		public static void DeleteAll() {
			values.Clear();
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform;
	}

	public static class Physics2D {
		// Of the active colliders whose box holds the point, the one created last.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach(Component c in Engine.components)
				if(c is BoxCollider2D box && Engine.Runs(box) && box.Holds(origin) && (hit.collider == null || box.order > hit.collider.order))
					hit.collider = box;
			hit.transform = hit.collider ? hit.collider.transform : null;
			return hit;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
