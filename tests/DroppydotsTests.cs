/*
 * Plays the controladordroppydots game: falling dots spawned above a red player, collected when
 * their colour matches and ending the game when it does not, and a tube steered left and right
 * that wraps its piece p1 around. The constructor tags the player "rojo" and calls Iniciar.
 */
using UnityEngine;
using Xunit;

public class DroppydotsTests : Escena {
	private readonly controladordroppydots control;

	public DroppydotsTests () {
		control = Controlador<controladordroppydots> ();
		control.jugador.tag = "rojo";
		Frames (0.1f);
		control.Iniciar ();
	}

	[Fact]
	public void UnaPartidaRecogePuntosDeSuColorYTerminaConOtro () {
		spawndroppy spawn = Poner<spawndroppy> (Objeto ("spawn"));
		spawn.control = control.gameObject;
		spawn.Punto1 = spawn.Punto2 = spawn.Punto3 = spawn.Rapido = Objeto ("punto", true);
		Poner<droppypunto> (spawn.Punto1);
		spawn.Punto1.tag = "rojo";
		// All six spawn points sit at (0, 5, 0), and every prefab is the same red dot, so every
		// spawn is the same.
		spawn.sp1.transform.position = spawn.sp2.transform.position = spawn.sp3.transform.position = new Vector3 (0, 5, 0);
		spawn.sp4.transform.position = spawn.sp5.transform.position = spawn.sp6.transform.position = new Vector3 (0, 5, 0);
		Frames (1.7f);
		GameObject punto = GameObject.Find ("punto(Clone)");
		Frames (0.5f);
		// A dot exists after 1.7 s and lies near y = 3 half a second later. Catching it destroys
		// it and makes the score 12.
		Assert.InRange (punto.transform.position.y, 2.8f, 3.2f);
		Contacto (punto, control.jugador);
		Frames (0.02f);
		Assert.True (punto == null);
		Assert.Equal ("12", control.Textopuntos.text);

		GameObject destructor = Objeto ("destructor");
		Poner<destructoruniversal> (destructor);
		GameObject otro = Objeto ("otro");
		// The universal destructor removes any object that touches it, even one with no script.
		Contacto (destructor, otro);
		Frames (0.02f);
		Assert.True (otro == null);

		otro = Objeto ("otro");
		Poner<droppypunto> (otro);
		otro.tag = "azul";
		Frames (0.02f);
		Contacto (otro, control.jugador);
		float altura = otro.transform.position.y;
		Frames (0.1f);
		// A blue dot touching the red player stops falling and ends the game with the score still
		// at 12.
		Assert.Equal (altura, otro.transform.position.y);
		FinDePartida (control, "MaximaDroppy", "LEADERBOARD_ID_PLACEHOLDER", 12, "droppydots", 1.2f);
	}

	[Fact]
	public void ElTuboVaEnUnaDireccionYDaLaVuelta () {
		// p1 rides on the player. Pressing Derecha and then Izquierda is expected to move the
		// player to x ≈ 0.6 and to wrap p1 from 15 to about -13.
		control.p1.transform.SetParent (control.jugador.transform);
		control.p1.transform.position = new Vector3 (15, 0, 0);
		control.Derecha ();
		control.Izquierda ();
		Frames (0.2f);
		Assert.InRange (control.p1.transform.position.x, -13.2f, -12.9f);
		Assert.Equal (0.6f, control.jugador.transform.position.x, 1);
		// After right is released and both directions are pressed, and then after left is released
		// too, the player is expected to stay at x ≈ 0.
		control.DerechaNo ();
		control.Izquierda ();
		control.Derecha ();
		Frames (0.2f);
		Assert.Equal (0f, control.jugador.transform.position.x, 1);
		control.IzquierdaNo ();
		Frames (0.2f);
		Assert.Equal (0f, control.jugador.transform.position.x, 1);
		// From -15.3, steering left wraps p1 round to between 12.9 and 13.2.
		control.p1.transform.position = new Vector3 (-15.3f, 0, 0);
		control.Izquierda ();
		Frames (0.1f);
		Assert.InRange (control.p1.transform.position.x, 12.9f, 13.2f);
	}
}
