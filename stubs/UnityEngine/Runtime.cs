// Stand-in for the Unity engine (Unity can't run here): logging, PlayerPrefs, the application, input,
// the device and the coroutine waits. The host sets what a device would report.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Debug {
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}

	/// <summary>
	/// Kept in memory for the host's run.
	/// </summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Save() { }
	}

	public static class Application {
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Loads the scene at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.loading = name; }

		public static void LoadLevel(int index) { Engine.loading = Engine.scenes[index].Key; }

		public static void Quit() { Engine.Quitting = true; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public class Gyroscope {
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
	}

	/// <summary>
	/// Holds what the host fed in for the next frame.
	/// </summary>
	public static class Input {
		internal static List<string> buttons = new List<string>();
		internal static List<Touch> touches = new List<Touch>();
		public static Gyroscope gyro = new Gyroscope();

		public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen {
		public static int width = 640;
		public static int height = 960;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
