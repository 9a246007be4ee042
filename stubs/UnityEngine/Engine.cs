// Stand-in for the Unity engine (Unity can't run here): the player loop, and the side of it that the
// host drives. The host registers the scenes in build order, loads one, feeds input and advances game
// time: 60 frames a second, FixedUpdate every 0.02 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> waking = new List<Component>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static string loading;
		static List<Component> starting = new List<Component>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static int frames;
		static int fixedSteps;
		static double time;

		class Routine {
			public Component owner;
			public IEnumerator body;
			public double resume;
		}

		public static bool Quitting { get; internal set; }

		/// <summary>
		/// The objects of the open scene.
		/// </summary>
		public static GameObject[] Objects { get { return objects.ToArray(); } }

		public static IDictionary<string, int> Prefs { get { return PlayerPrefs.values; } }

		/// <summary>
		/// Adds a scene at the next build index; build creates its objects.
		/// </summary>
		public static void Register(string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>
		/// An object kept out of the scene, for Instantiate to copy.
		/// </summary>
		public static GameObject Prefab(string name) {
			GameObject go = new GameObject(name);
			go.inScene = false;
			objects.Remove(go);
			return go;
		}

		/// <summary>
		/// A touch that begins on the next frame.
		/// </summary>
		public static void Tap() { Input.touches.Add(new Touch()); }

		/// <summary>
		/// A button that goes down on the next frame.
		/// </summary>
		public static void Press(string buttonName) { Input.buttons.Add(buttonName); }

		/// <summary>
		/// A clean engine: no scenes, objects, prefs, input or social platform, time at 0 and Random
		/// seeded with 0, so that a run can be repeated.
		/// </summary>
		public static void Reset() {
			foreach (GameObject go in objects) {
				go.destroyed = true;
			}
			objects.Clear();
			waking.Clear();
			starting.Clear();
			routines.Clear();
			scenes.Clear();
			PlayerPrefs.values.Clear();
			Input.buttons.Clear();
			Input.touches.Clear();
			Input.gyro = new Gyroscope();
			Social.Active = null;
			Application.targetFrameRate = -1;
			Random.random = new System.Random(0);
			loading = null;
			Quitting = false;
			frames = 0;
			fixedSteps = 0;
			time = 0;
		}

		/// <summary>
		/// Replaces the open scene, but for the objects kept across loads, with the one registered
		/// under that name.
		/// </summary>
		public static void Load(string name) {
			foreach (GameObject go in objects.ToArray()) {
				if (!go.Kept) {
					go.destroyed = true;
					objects.Remove(go);
				}
			}
			int index = scenes.FindIndex(s => s.Key == name);
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			scenes[index].Value();
			Wake();
		}

		/// <summary>
		/// Runs the frames of that many seconds of game time, or until the game quits.
		/// </summary>
		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !Quitting; i--) {
				Frame();
			}
		}

		static void Frame() {
			frames++;
			time = frames / 60.0;
			Wake();
			foreach (Component c in starting.ToArray()) {
				if (c.Dead) {
					starting.Remove(c);
				} else if (c.gameObject.activeInHierarchy) {
					starting.Remove(c);
					c.started = true;
					StartCoroutine(c, Invoke(c, "Start", null) as IEnumerator);
				}
			}
			while ((fixedSteps + 1) * 0.02 <= time + 1e-6) {
				fixedSteps++;
				Call("FixedUpdate");
			}
			Call("Update");
			foreach (Routine r in routines.ToArray()) {
				if (r.owner.Dead) {
					routines.Remove(r);
				} else if (r.resume <= time + 1e-6 && !Step(r)) {
					routines.Remove(r);
				}
			}
			Input.buttons.Clear();
			Input.touches.Clear();
			if (loading != null) {
				string name = loading;
				loading = null;
				Load(name);
			}
		}

		internal static void Wake() {
			while (waking.Count > 0) {
				Component c = waking[0];
				waking.RemoveAt(0);
				if (!c.Dead) {
					starting.Add(c);
					Invoke(c, "Awake", null);
				}
			}
		}

		static void Call(string methodName) {
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					if (c.started && !c.Dead && go.activeInHierarchy && !(c is MonoBehaviour m && !m.enabled)) {
						Invoke(c, methodName, null);
					}
				}
			}
		}

		internal static void StartCoroutine(Component owner, IEnumerator body) {
			Routine r = new Routine();
			r.owner = owner;
			r.body = body;
			if (body != null && Step(r)) {
				routines.Add(r);
			}
		}

		static bool Step(Routine r) {
			try {
				if (!r.body.MoveNext()) {
					return false;
				}
			} catch (Exception e) {
				Debug.Log(e);
				return false;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resume = time + (wait != null ? wait.seconds : 0);
			return true;
		}

		/// <summary>
		/// Calls the method of that name, whatever its visibility, if the component has one. As in
		/// Unity, an exception is logged and the frame goes on.
		/// </summary>
		internal static object Invoke(Component target, string methodName, object value) {
			Type type = target.GetType();
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, methodName);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				for (Type t = type; method == null && t != typeof(Component); t = t.BaseType) {
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == methodName);
				}
				methods[key] = method;
			}
			if (method == null) {
				return null;
			}
			try {
				return method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
				return null;
			}
		}
	}
}
