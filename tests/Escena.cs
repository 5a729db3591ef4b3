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
		Contado.creados = 0;
	}

	/// <summary>Counts the copies made of a prefab that carries it.</summary>
	protected class Contado : MonoBehaviour {
		public static int creados;

		void Start () {
			creados = creados + 1;
		}
	}

	/// <summary>An object with every component the scripts look for on a scene object.</summary>
	protected static GameObject Objeto (string nombre, bool prefab = false) {
		GameObject objeto = prefab ? Engine.Prefab (nombre) : new GameObject (nombre);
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
				campo.SetValue (script, new Sprite ());
			}
		}
		return script;
	}

	/// <summary>The game's controller, on the object the scripts find by the name "controlador".</summary>
	protected static T Controlador<T> () where T : MonoBehaviour, new() {
		T control = Poner<T> (Objeto ("controlador"));
		(typeof(T).GetField ("menuover")?.GetValue (control) as GameObject)?.SetActive (false);
		return control;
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

	/// <summary>The game over every game shares: the menu after the delay, the death counted, the best
	/// stored and reported, the interstitial, and the scenes that Reiniciar and Menu load.</summary>
	protected static void FinDePartida (MonoBehaviour control, string clave, string tabla, int puntos, string escena, float espera = 1.3f) {
		GameObject menuover = (GameObject)control.GetType ().GetField ("menuover").GetValue (control);
		admobScript admob = (admobScript)control.GetType ().GetField ("admob").GetValue (control);
		Frames (espera - 0.1f);
		Assert.False (menuover.activeInHierarchy);
		Frames (0.2f);
		Assert.True (menuover.activeInHierarchy);
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (puntos, PlayerPrefs.GetInt (clave));
		Assert.True (Informado (tabla, puntos));
		Assert.Equal (1, admob.interstitialsShown);
		control.SendMessage ("Reiniciar");
		Assert.Equal (escena, SceneManager.GetActiveScene ().name);
		control.SendMessage ("Menu");
		Assert.Equal ("menu", SceneManager.GetActiveScene ().name);
	}

	protected static bool Informado (string id, double valor) {
		return Social.reports.Contains (new System.Collections.Generic.KeyValuePair<string, double> (id, valor));
	}
}
