// Stand-in for the Unity engine: the components the scripts use. No collision detection, gravity,
// rendering, sound output or animation playback: each keeps the state the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>
		/// Changes velocity at once by the rotated force times deltaTime, with no mass; Unity
		/// applies forces in its physics step and divides by the body's mass.
		/// </summary>
		public void AddRelativeForce (float x, float y, float z) {
			velocity = velocity + transform.rotation * new Vector3 (x, y, z) * Time.deltaTime;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class SphereCollider : Collider {
	}

	public class BoxCollider : Collider {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Pause () {
			isPlaying = false;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
		}
	}

	public class Sprite : Object {
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color;
	}

	public class Animator : Behaviour {
		private Dictionary<string, bool> valores = new Dictionary<string, bool> ();

		internal override Component Clonar () {
			Animator copia = (Animator)base.Clonar ();
			copia.valores = new Dictionary<string, bool> (valores);
			return copia;
		}

		public bool GetBool (string name) {
			return valores.TryGetValue (name, out bool valor) && valor;
		}

		public void SetBool (string name, bool value) {
			valores[name] = value;
		}
	}

	public class ParticleSystem : Component {
		public void Play () {
		}

		public void Stop () {
		}
	}
}
