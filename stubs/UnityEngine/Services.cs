// Stand-in for the Unity engine: time, saved preferences, input, the screen, the log and physics
// settings. PlayerPrefs keeps its values in memory for the process.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float deltaTime { get; private set; }
		public static float timeScale { get; set; } = 1;

		internal static void Avanzar (float dt) {
			deltaTime = dt * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> valores = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return valores.TryGetValue (key, out int valor) ? valor : 0;
		}

		public static void SetInt (string key, int value) {
			valores[key] = value;
		}

		public static void DeleteAll () {
			valores.Clear ();
		}
	}

	public static class Input {
		// The host sets what the device reports.
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool mouseButton;

		public static bool GetMouseButton (int button) {
			return button == 0 && mouseButton;
		}
	}

	public enum ScreenOrientation {
		Portrait,
		Landscape,
		LandscapeLeft
	}

	public static class Screen {
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Physics {
		// Nothing to do without collision detection.
		public static void IgnoreLayerCollision (int layer1, int layer2) {
		}
	}

	/// <summary>A camera that maps the screen onto the world one to one.</summary>
	public class Camera : Behaviour {
		public static Camera main { get; } = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}
}
