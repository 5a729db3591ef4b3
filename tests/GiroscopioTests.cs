/*
 * Tests the tilt game: the player falls, tilting steers sideways, the score grows with depth, and
 * spikes clear rows and end the round. All eight row prefabs share one object, so any spawned row
 * is named "fila(Clone)". The body starts kinematic so it stays put until Iniciar.
 */
using UnityEngine;
using Xunit;

public class GiroscopioTests : Escena {
	private readonly controladorgiroscopio control;
	private readonly Rigidbody cuerpo;

	public GiroscopioTests () {
		control = Controlador<controladorgiroscopio> ();
		control.jugador.tag = "jugador";
		control.fila1 = control.fila2 = control.fila3 = control.fila4 = Objeto ("fila", true);
		control.fila5 = control.fila6 = control.fila7 = control.fila8 = control.fila1;
		Poner<picasgiro> (control.picasgiro);
		cuerpo = control.jugador.GetComponent<Rigidbody> ();
		cuerpo.isKinematic = true;
		Frames (0.1f);
	}

	[Fact]
	public void UnaPartidaCaeInclinadaYTerminaEnLasPicas () {
		cuerpo.velocity = new Vector3 (0, -4, 0);
		Frames (0.5f);
		// Before Iniciar the fall speed that was set moves nothing, so y stays 0.
		Assert.Equal (0f, control.jugador.transform.position.y);
		control.Iniciar ();
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		Frames (1f);
		// A sideways tilt of 0.5 gives an x speed of 3.5 while the fall speed of -4 is kept.
		Assert.Equal (new Vector3 (3.5f, -4, 0), cuerpo.velocity);
		Assert.True (control.picasgiro.transform.position.y < -0.9f);
		Assert.Equal ("5", control.Textopuntos.text);
		Assert.NotNull (GameObject.Find ("fila(Clone)"));

		GameObject picas = Objeto ("picas");
		Poner<colisiongiro> (picas);
		GameObject fila = GameObject.Find ("fila(Clone)");
		Contacto (picas, fila);
		Contacto (picas, control.jugador);
		Frames (0.02f);
		Assert.True (fila == null);
		Assert.False (control.jugador.activeInHierarchy);
		// This is the spike height after the player's death; it must not change afterwards.
		float altura = control.picasgiro.transform.position.y;
		Frames (0.1f);
		Assert.Equal (altura, control.picasgiro.transform.position.y);
		FinDePartida (control, "MaximaGiroscopio", "YOUR_LEADERBOARD_ID", 5, "giroscopio", 1.2f);
	}

	[Fact]
	public void CincoPuntosCadaCuatroUnidadesDeCaida () {
		control.Iniciar ();
		control.jugador.transform.position = new Vector3 (0, -2, 0);
		Frames (0.02f);
		control.jugador.transform.position = new Vector3 (0, -5.9f, 0);
		Frames (0.02f);
		// The score is five points per full four units fallen: 5.9 contains one step and 13
		// contains three, giving 5 and 15.
		Assert.Equal ("5", control.Textopuntos.text);
		control.jugador.transform.position = new Vector3 (0, -13, 0);
		Frames (0.1f);
		Assert.Equal ("15", control.Textopuntos.text);
	}
}
