// Stand-in for the Unity engine's scene loading: loading a scene ends the current one (its objects
// are gone), sets Time.timeSinceLevelLoad back to 0 and remembers the name. The scene files are
// the host's: it builds the new scene's objects itself.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		private static Scene activa;

		public static void LoadScene (string sceneName) {
			Engine.Vaciar ();
			Time.timeSinceLevelLoad = 0;
			activa.name = sceneName;
		}

		public static Scene GetActiveScene () {
			return activa;
		}
	}
}
