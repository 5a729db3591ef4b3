/*
 * Plays the controladorballmatch game: coloured shots that must match the tag of what they hit,
 * falling squares, lives lost on mismatches, and a colour cycle. The constructor sets the red ball
 * prefab, which must carry the "rojo" tag, and checks that boton1 stays hidden until Iniciar.
 */
using UnityEngine;
using Xunit;

public class BallmatchTests : Escena {
	private readonly controladorballmatch control;

	public BallmatchTests () {
		control = Controlador<controladorballmatch> ();
		control.bolaroja = Objeto ("bolaroja", true);
		control.bolaroja.tag = "rojo";
		Poner<bolaballmatch> (control.bolaroja);
		Frames (0.1f);
		Assert.False (control.boton1.activeInHierarchy);
		control.Iniciar ();
	}

	/// <summary>
	/// Fires once and plays one frame, then returns the shot's clone, or null if none was made.
	/// </summary>
	private GameObject Disparar () {
		control.SendMessage ("Disparar");
		Frames (0.02f);
		return GameObject.Find ("bolaroja(Clone)");
	}

	[Fact]
	public void UnaPartidaCasaColoresYTerminaSinVidas () {
		spawnballmatch spawn = Poner<spawnballmatch> (Objeto ("spawn"));
		spawn.b1 = spawn.b2 = spawn.b3 = spawn.b4 = Objeto ("cuadrado", true);
		Poner<cuadradoballmatch> (spawn.b1);
		Frames (0.1f);
		GameObject cuadrado = GameObject.Find ("cuadrado(Clone)");
		float altura = cuadrado.transform.position.y;
		Frames (0.1f);
		// A spawned square falls between frames, and the destructor is then made to touch it.
		Assert.True (cuadrado.transform.position.y < altura);
		GameObject destructor = Objeto ("destructor");
		Poner<destructorball> (destructor);
		Contacto (destructor, cuadrado);

		GameObject rojo = Objeto ("rojo");
		rojo.tag = "rojo";
		GameObject bola = Disparar ();
		// A shot rises at 10. When it hits a target with the same tag, the ball and the target are
		// destroyed, as is the square the destructor touched, and the score lands between 1 and 5.
		Assert.Equal (10f, bola.GetComponent<Rigidbody> ().velocity.y);
		Contacto (bola, rojo);
		Frames (0.02f);
		Assert.True (bola == null && rojo == null && cuadrado == null);
		int puntos = int.Parse (control.Textopuntos.text);
		Assert.InRange (puntos, 1, 5);

		GameObject azul = Objeto ("azul");
		azul.tag = "azul";
		// Nineteen mismatched hits, with vida running from 20 down to 2, lower the lives text to
		// 1. The twentieth hides the shooter ball and ends the game at the default 1.3 s delay.
		for (int vida = 20; vida > 1; vida--) {
			Contacto (Disparar (), azul);
			Frames (0.02f);
		}
		Assert.Equal ("1", control.textovidas.text);
		Frames (1.4f);
		Assert.False (control.menuover.activeInHierarchy);
		Contacto (Disparar (), azul);
		Assert.False (control.Boladisparador.activeInHierarchy);
		FinDePartida (control, "MaximaBallmatch", "LEADERBOARD_ID_PLACEHOLDER", puntos, "ballmatch");
	}

	[Fact]
	public void CambiarColorDaLaVueltaALosCuatro () {
		// One CambiarColor switches the shot to the blue sprite. Four in all come back to red, and
		// a shot still fires afterwards.
		control.SendMessage ("CambiarColor");
		Frames (0.02f);
		Assert.Same (control.Spriteazul, control.Boladisparador.GetComponent<SpriteRenderer> ().sprite);
		control.SendMessage ("CambiarColor");
		control.SendMessage ("CambiarColor");
		control.SendMessage ("CambiarColor");
		Frames (0.02f);
		Assert.Same (control.Spriterojo, control.Boladisparador.GetComponent<SpriteRenderer> ().sprite);
		Assert.NotNull (Disparar ());
	}
}
