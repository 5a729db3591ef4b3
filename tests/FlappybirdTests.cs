/*
 * Drives a flappy-bird round through messages and simulated frames, then checks the score, the
 * background scroll and the end-of-round records. The constructor builds a shared scene: a
 * kinematic bird, a scrolling background on parallax1 and a ground object. It then sends Iniciar,
 * so each test starts with the round already running.
 */
using UnityEngine;
using Xunit;

public class FlappybirdTests : Escena {
	private readonly controladorflappybird control;
	private readonly GameObject suelo;

	public FlappybirdTests () {
		control = Controlador<controladorflappybird> ();
		control.jugador.tag = "jugador";
		control.jugador.GetComponent<Rigidbody> ().isKinematic = true;
		Poner<fondo> (control.parallax1);
		suelo = Objeto ("suelo");
		Poner<sueloflappy> (suelo);
		Frames (0.1f);
		control.SendMessage ("Iniciar");
	}

	[Fact]
	public void UnaRondaPuntuaYTerminaEnElMenu () {
		control.SendMessage ("Saltar");
		Frames (0.1f);
		control.SendMessage ("Nosaltar");
		Frames (6.1f);
		Assert.Equal ("30", control.Textopuntos.text);
		// The offset is captured while the round runs so it can be compared after the crash.
		Vector2 fondoEnMarcha = control.parallax1.GetComponent<fondo> ().Fondo.GetComponent<Renderer> ().material.mainTextureOffset;
		Assert.NotEqual (0f, fondoEnMarcha.x);

		Contacto (suelo, control.jugador);
		Frames (0.5f);
		// A crash freezes the background, so its offset must still equal the value captured before
		// the hit.
		Assert.Equal (fondoEnMarcha.x, control.parallax1.GetComponent<fondo> ().Fondo.GetComponent<Renderer> ().material.mainTextureOffset.x);
		FinDePartida (control, "MaximaFlappybird", "LEADERBOARD_FLAPPYBIRD_ID", 30, "flappybird", 0.8f);
	}

	[Fact]
	public void UnSegundoChoqueNoCambiaNada () {
		// Two ground hits a second apart must still count one death and show one interstitial.
		Frames (1f);
		Contacto (suelo, control.jugador);
		Frames (1f);
		Contacto (suelo, control.jugador);
		Frames (0.4f);
		Assert.True (control.menuover.activeInHierarchy);
		Frames (2f);
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (1, control.admob.interstitialsShown);
	}
}
