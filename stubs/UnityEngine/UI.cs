// Stand-in for the Unity engine's UI: a text and an image that keep what the scripts set.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
