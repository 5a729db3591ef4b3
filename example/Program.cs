// Does the host's part for one flappy-bird round: builds the scene that the scene file would hold,
// presses the buttons a player would, plays the frames and tells what the player sees.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each object and reference by hand, then drives the round with Engine.Frame steps of 0.02
/// seconds and direct SendMessage calls, because Engine finds no contacts and reads no input.
/// </summary>
public static class Program {
	public static void Main () {
		GameObject jugador = new GameObject ("jugador");
		jugador.tag = "jugador";
		jugador.AddComponent<Rigidbody> ().isKinematic = true;
		// GetComponent<Collider> returns this SphereCollider when the ground contact is sent at
		// the end of the run.
		jugador.AddComponent<SphereCollider> ();
		GameObject spritejugador = new GameObject ("spritejugador");
		spritejugador.AddComponent<SpriteRenderer> ();
		spritejugador.transform.SetParent (jugador.transform);

		GameObject textura = new GameObject ("fondo");
		textura.AddComponent<Renderer> ();
		GameObject parallax = new GameObject ("parallax");
		parallax.AddComponent<fondo> ().Fondo = textura;

		GameObject suelo = new GameObject ("suelo");
		suelo.AddComponent<sueloflappy> ();

		GameObject musica = new GameObject ("Musica");
		musica.AddComponent<AudioSource> ();
		GameObject menuover = new GameObject ("menuover");
		// Starts inactive; the two texts made under it share that state through activeInHierarchy,
		// and the last report shows whether the round turned it on.
		menuover.SetActive (false);

		GameObject objeto = new GameObject ("controlador");
		objeto.AddComponent<AudioSource> ();
		controladorflappybird control = objeto.AddComponent<controladorflappybird> ();
		control.jugador = jugador;
		control.spritejugador = spritejugador;
		control.parallax1 = parallax;
		control.parallax2 = parallax;
		control.Musica = musica;
		control.menuover = menuover;
		control.Textopuntos = Texto ("Textopuntos", null);
		control.texto1 = Texto ("texto1", null);
		control.puntosover = Texto ("puntosover", menuover);
		control.texto2 = Texto ("texto2", menuover);
		control.pausaboton = new GameObject ("pausaboton");
		control.puntospuntos = new GameObject ("puntospuntos");
		control.admob = new GameObject ("admob").AddComponent<admobScript> ();
		control.c1 = Columna ("c1");
		control.c2 = Columna ("c2");
		control.c3 = Columna ("c3");
		control.c4 = Columna ("c4");
		control.c5 = Columna ("c5");

		// This first frame runs Start on each enabled MonoBehaviour of an active object before
		// Iniciar is called.
		Engine.Frame (0.02f);
		control.Iniciar ();
		// Throws if no MonoBehaviour on controlador has Saltar; its AudioSource is no receiver.
		objeto.SendMessage ("Saltar");
		Engine.Frame (0.02f);
		objeto.SendMessage ("Nosaltar");
		while (jugador.transform.position.x < 24) {
			Engine.Frame (0.02f);
		}
		// The ground's trigger is called directly with the player's collider, as Engine detects no
		// contact itself.
		suelo.SendMessage ("OnTriggerEnter", jugador.GetComponent<Collider> ());
		// 75 frames of 0.02 seconds let 1.5 seconds of game time pass after that contact.
		for (int frame = 0; frame < 75; frame++) {
			Engine.Frame (0.02f);
		}

		Console.WriteLine ("score: " + control.Textopuntos.text);
		Console.WriteLine ("game-over menu shown: " + menuover.activeInHierarchy);
		Console.WriteLine ("MaximaFlappybird: " + PlayerPrefs.GetInt ("MaximaFlappybird"));
		Console.WriteLine ("MuertesTotales: " + PlayerPrefs.GetInt ("MuertesTotales"));
		Console.WriteLine ("interstitials shown: " + control.admob.interstitialsShown);
	}

	private static Text Texto (string nombre, GameObject padre) {
		GameObject objeto = new GameObject (nombre);
		if (padre != null) {
			objeto.transform.SetParent (padre.transform);
		}
		return objeto.AddComponent<Text> ();
	}

	/// <summary>
	/// Engine.Prefab keeps the column out of the scene, so it is never updated or found and only
	/// serves as a model to copy; copies take its BoxCollider with it.
	/// </summary>
	private static GameObject Columna (string nombre) {
		GameObject columna = Engine.Prefab (nombre);
		columna.AddComponent<BoxCollider> ();
		return columna;
	}
}
