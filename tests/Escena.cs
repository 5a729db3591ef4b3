// The host's part for the tests: each test starts from a fresh scene, builds the objects a scene
// file would hold, wires the public fields the scene would set, and plays frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Escena {
	protected Escena () {
		SceneManager.LoadScene ("prueba");
		PlayerPrefs.DeleteAll ();
		Social.reports.Clear ();
		Input.acceleration = new Vector3 ();
		Input.mouseButton = false;
	}

	/// <summary>An object with every component the scripts look for on a scene object.</summary>
	protected static GameObject Objeto (string nombre) {
		GameObject objeto = new GameObject (nombre);
		objeto.AddComponent<SpriteRenderer> ();
		objeto.AddComponent<SphereCollider> ();
		objeto.AddComponent<BoxCollider> ();
		objeto.AddComponent<Rigidbody> ();
		objeto.AddComponent<AudioSource> ();
		objeto.AddComponent<Animator> ();
		objeto.AddComponent<Image> ();
		return objeto;
	}

	/// <summary>Adds the script to the object and gives each public field left unset a fresh object,
	/// or the scene's object of that name.</summary>
	protected static T Poner<T> (GameObject objeto) where T : MonoBehaviour, new() {
		T script = objeto.AddComponent<T> ();
		foreach (FieldInfo campo in typeof(T).GetFields ()) {
			if (campo.GetValue (script) != null) {
				continue;
			}
			if (campo.FieldType == typeof(GameObject)) {
				campo.SetValue (script, GameObject.Find (campo.Name) ?? Objeto (campo.Name));
			} else if (campo.FieldType == typeof(Text)) {
				campo.SetValue (script, Objeto (campo.Name).AddComponent<Text> ());
			} else if (campo.FieldType == typeof(admobScript)) {
				campo.SetValue (script, Objeto (campo.Name).AddComponent<admobScript> ());
			} else if (campo.FieldType == typeof(ParticleSystem)) {
				campo.SetValue (script, Objeto (campo.Name).AddComponent<ParticleSystem> ());
			} else if (campo.FieldType == typeof(AudioClip)) {
				campo.SetValue (script, new AudioClip ());
			} else if (campo.FieldType == typeof(Sprite)) {
				campo.SetValue (script, new Sprite { name = campo.Name });
			}
		}
		return script;
	}

	/// <summary>The game's controller, on the object the scripts find by the name "controlador".</summary>
	protected static T Controlador<T> () where T : MonoBehaviour, new() {
		return Poner<T> (Objeto ("controlador"));
	}

	protected static void Frames (float segundos) {
		for (float t = 0; t < segundos - 0.001f; t += 0.02f) {
			Engine.Frame (0.02f);
		}
	}

	/// <summary>A contact as the engine reports it to the object's scripts.</summary>
	protected static void Contacto (GameObject objeto, GameObject otro, string mensaje = "OnTriggerEnter") {
		objeto.SendMessage (mensaje, otro.GetComponent<Collider> ());
	}

	protected static bool Informado (string id, double valor) {
		return Social.reports.Contains (new System.Collections.Generic.KeyValuePair<string, double> (id, valor));
	}
}
