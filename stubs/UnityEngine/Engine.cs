// Stand-in for the Unity engine: the host's part, what the engine's player loop does. Frame plays
// one frame: time moves on, each enabled MonoBehaviour of an active object gets Start once before
// its first Update, then Update; each Rigidbody that is not kinematic moves by its velocity; objects
// given to Destroy go at the end of the frame. Contacts and button presses are the host's to send.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> escena = new List<GameObject> ();
		private static readonly List<Object> porDestruir = new List<Object> ();

		/// <summary>A GameObject kept out of the scene, never found nor updated, for Instantiate to copy.</summary>
		public static GameObject Prefab (string name) {
			return new GameObject (name, false);
		}

		public static void Frame (float dt) {
			Time.Avanzar (dt);
			var comportamientos = new List<MonoBehaviour> ();
			foreach (GameObject objeto in escena.ToArray ()) {
				if (objeto.activeInHierarchy) {
					foreach (Component componente in objeto.componentes) {
						if (componente is MonoBehaviour comportamiento && comportamiento.enabled) {
							comportamientos.Add (comportamiento);
						}
					}
				}
			}
			foreach (MonoBehaviour comportamiento in comportamientos) {
				if (!comportamiento.iniciado && Vivo (comportamiento)) {
					comportamiento.iniciado = true;
					comportamiento.Llamar ("Start", null, false);
				}
			}
			foreach (MonoBehaviour comportamiento in comportamientos) {
				if (Vivo (comportamiento)) {
					comportamiento.Llamar ("Update", null, false);
				}
			}
			foreach (GameObject objeto in escena.ToArray ()) {
				Rigidbody cuerpo = objeto.GetComponent<Rigidbody> ();
				if (cuerpo != null && !cuerpo.isKinematic && objeto.activeInHierarchy) {
					objeto.transform.position = objeto.transform.position + cuerpo.velocity * Time.deltaTime;
				}
			}
			foreach (Object obj in porDestruir.ToArray ()) {
				Quitar (obj);
			}
			porDestruir.Clear ();
		}

		private static bool Vivo (MonoBehaviour comportamiento) {
			return !comportamiento.Destruido && comportamiento.enabled && comportamiento.gameObject.activeInHierarchy && comportamiento.gameObject.enEscena;
		}

		internal static void Destruir (Object obj) {
			porDestruir.Add (obj);
		}

		private static void Quitar (Object obj) {
			if (obj is GameObject objeto) {
				Transform transform = objeto.transform;
				transform.SetParent (null);
				foreach (Transform hijo in transform.hijos.ToArray ()) {
					Quitar (hijo.gameObject);
				}
				escena.Remove (objeto);
			} else if (obj is Component componente) {
				componente.gameObject.componentes.Remove (componente);
			}
			obj.destruido = true;
		}

		// A child takes its parent's place in or out of the scene.
		internal static void Mover (GameObject objeto, bool enEscena) {
			if (objeto.enEscena != enEscena) {
				objeto.enEscena = enEscena;
				if (enEscena) {
					escena.Add (objeto);
				} else {
					escena.Remove (objeto);
				}
			}
			foreach (Transform hijo in objeto.transform.hijos) {
				Mover (hijo.gameObject, enEscena);
			}
		}

		// The scene ends: its objects are gone.
		internal static void Vaciar () {
			foreach (GameObject objeto in escena) {
				objeto.destruido = true;
			}
			escena.Clear ();
			porDestruir.Clear ();
		}
	}
}
