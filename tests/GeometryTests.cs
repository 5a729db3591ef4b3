/*
 * Checks the geometry-jump controller: jumps work only after Iniciar, the player lands on columns,
 * scores, and is chased by a spike wall, all at the scene's triple time scale. The constructor
 * sets short-jump speeds of 2 and 4. It also attaches a foot collider that reports to the player
 * and places a tagged column at x 5.
 */
using UnityEngine;
using Xunit;

public class GeometryTests : Escena {
	private readonly controladorgeometry control;
	private readonly GameObject pies;
	private readonly GameObject columna;

	public GeometryTests () {
		control = Controlador<controladorgeometry> ();
		control.jugador.tag = "jugador";
		control.Cortox = 2;
		control.Cortoy = 4;
		pies = Objeto ("pies");
		Poner<colisiongeometry> (pies).padre = control.jugador;
		columna = Objeto ("columna");
		columna.tag = "columna";
		columna.transform.position = new Vector3 (5, 0, 0);
		Frames (0.1f);
	}

	[Fact]
	public void UnaPartidaSaltaDeColumnaEnColumnaYTerminaEnLosPinchos () {
		control.c1 = control.c2 = control.c3 = control.c4 = Objeto ("c", true);
		GameObject camara = Objeto ("camara");
		Poner<camarageometry> (camara);
		GameObject pinchos = Objeto ("pinchos");
		destructorgeometry muro = Poner<destructorgeometry> (pinchos);
		muro.objetivo = control.jugador;
		muro.pinchos = true;
		// Before Iniciar a short jump is ignored, so the x speed stays 0.
		control.SendMessage ("Corto");
		Assert.Equal (0f, control.jugador.GetComponent<Rigidbody> ().velocity.x);

		control.Iniciar ();
		control.SendMessage ("Corto");
		// After Iniciar the short jump uses Cortox and Cortoy directly as the velocity (2, 4, 0).
		Assert.Equal (new Vector3 (2, 4, 0), control.jugador.GetComponent<Rigidbody> ().velocity);
		Assert.Equal (270f, control.spriteJugador.transform.rotation.eulerAngles.z, 1);
		Frames (1f);
		// Time runs at scale 3, so one real second is three game seconds and x reaches 2 × 3 = 6.
		Assert.Equal (6f, control.jugador.transform.position.x, 1);
		Assert.InRange (camara.transform.position.x, 8.8f, 9f);
		Contacto (pies, columna);
		// Landing on the column at x 5 snaps the player to x 4.83.
		Assert.Equal (4.83f, control.jugador.transform.position.x, 2);
		control.jugador.transform.position = new Vector3 (10, 12, 0);
		Frames (1.5f);
		Assert.Equal ("1", control.Textopuntos.text);
		Assert.NotNull (GameObject.Find ("c(Clone)"));
		Assert.True (pinchos.GetComponent<Rigidbody> ().velocity.x > 2);

		Contacto (pinchos, control.jugador);
		// Touching the spikes resets the time scale to 1 and turns off the player's collider.
		Assert.Equal (1f, Time.timeScale);
		Assert.False (control.jugador.GetComponent<BoxCollider> ().enabled);
		Frames (0.02f);
		Assert.Equal (0f, pinchos.GetComponent<Rigidbody> ().velocity.x);
		FinDePartida (control, "MaximaGeometry", "LEADERBOARD_GEOMETRY_ID", 1, "geometryjump", 1.9f);
	}

	[Fact]
	public void UnSaltoHastaTocarSueloATripleVelocidad () {
		Assert.Equal (3f, Time.timeScale);
		float antes = Time.timeSinceLevelLoad;
		Frames (1f);
		// One second of frames at scale 3 adds 3 to the level time.
		Assert.Equal (antes + 3, Time.timeSinceLevelLoad, 2);
		control.Iniciar ();
		control.SendMessage ("Corto");
		control.jugador.GetComponent<Rigidbody> ().velocity = new Vector3 ();
		control.SendMessage ("Largo");
		// A long jump while still airborne leaves the x speed at 0. Only after the foot touches
		// the column does the next long jump give an x speed of 3.
		Assert.Equal (0f, control.jugador.GetComponent<Rigidbody> ().velocity.x);
		Contacto (pies, columna);
		Assert.Equal (new Vector3 (), control.jugador.GetComponent<Rigidbody> ().velocity);
		control.SendMessage ("Largo");
		Assert.Equal (3f, control.jugador.GetComponent<Rigidbody> ().velocity.x);
		control.Pausar ();
		control.Despausar ();
		// Pausing and then resuming restores scale 3, not 1.
		Assert.Equal (3f, Time.timeScale);
	}
}
