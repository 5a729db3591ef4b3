/*
 * Plays the controladoragallas game through Escena's helpers: one round from Iniciar to the
 * destructor, steering by tilt, and birds that spawn once the player is high enough. Each test
 * starts from the fresh scene that the constructor builds, with the player tagged "jugador".
 * Frames steps in 0.02 s, so 0.1 s is five frames and 1.1 s is 55.
 */
using UnityEngine;
using Xunit;

public class AgallasTests : Escena {
	private readonly controladoragallas control;

	public AgallasTests () {
		control = Controlador<controladoragallas> ();
		control.jugador.tag = "jugador";
		// These frames play before any test sends Iniciar, so each check runs against a game that
		// has been standing still.
		Frames (0.1f);
	}

	[Fact]
	public void UnaRondaSubeRebotaYTerminaEnElDestructor () {
		GameObject plataforma = Objeto ("plataforma");
		plataforma.tag = "plataforma";
		GameObject pies = Objeto ("pies");
		Poner<colisionagallas> (pies);
		GameObject destructor = Objeto ("destructor");
		Poner<destructoragallas> (destructor);
		GameObject camara = Objeto ("camara");
		Poner<camaraagallas> (camara);
		Rigidbody cuerpo = control.jugador.GetComponent<Rigidbody> ();

		control.SendMessage ("Iniciar");
		Frames (1.1f);
		// After 1.1 s of play, the score text is expected to read 96 and the camera to have risen
		// above y = 1.
		Assert.Equal ("96", control.Textopuntos.text);
		Assert.True (camara.transform.position.y > 1);

		// Velocity is zeroed before the feet touch the platform, so the checks can see y held at 0
		// for one 0.1 s span and then set to 9.
		cuerpo.velocity = new Vector3 ();
		Contacto (pies, plataforma);
		Frames (0.1f);
		Assert.Equal (0f, cuerpo.velocity.y);
		Frames (0.1f);
		Assert.Equal (9f, cuerpo.velocity.y);

		// The destructor removes the platform and the player, so the player's sprite hides and
		// FinDePartida expects a best of 96 and the menu after about 1.2 s.
		Contacto (destructor, plataforma);
		Contacto (destructor, control.jugador);
		Frames (0.1f);
		Assert.True (plataforma == null);
		Assert.False (control.SpriteJugador.activeInHierarchy);
		FinDePartida (control, "MaximaAgallas", "LEADERBOARD_ID", 96, "agallas", 1.2f);
	}

	[Fact]
	public void LaInclinacionLlevaAlJugadorDeUnLadoAlOtro () {
		control.SendMessage ("Iniciar");
		// A tilt of 2 on x is expected to give a sideways speed of 7 and carry the player left of
		// 0, facing y = 0. Tilting -1 for 1.2 s then brings the player past 0, with the sprite
		// turned 180°.
		Input.acceleration = new Vector3 (2, 0, 0);
		Frames (0.6f);
		Assert.Equal (7f, control.jugador.GetComponent<Rigidbody> ().velocity.x);
		Assert.True (control.jugador.transform.position.x < 0);
		Assert.Equal (0f, control.SpriteJugador.transform.rotation.eulerAngles.y);

		Input.acceleration = new Vector3 (-1, 0, 0);
		Frames (1.2f);
		Assert.True (control.jugador.transform.position.x > 0);
		Assert.Equal (180f, control.SpriteJugador.transform.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void LasHurracasSalenDesdeLaAltura75YAcabanLaRonda () {
		GameObject burraca = Objeto ("burraca", true);
		Poner<hurraca> (burraca);
		spawnhurracas spawn = Poner<spawnhurracas> (Objeto ("spawn"));
		spawn.burraca = burraca;
		control.SendMessage ("Iniciar");
		Frames (1f);
		// At the start height, no clone of the bird prefab exists after a whole second.
		Assert.Null (GameObject.Find ("burraca(Clone)"));

		control.jugador.transform.position = new Vector3 (0, 75, 0);
		Frames (0.1f);
		GameObject pajaro = GameObject.Find ("burraca(Clone)");
		Frames (1f);
		// One frame after the player is placed at y = 75, a bird exists, and a second later it
		// should sit between x -3.3 and -2.9. Its contact with the player then ends the round, and
		// the game-over menu shows 1.4 s later.
		Assert.InRange (pajaro.transform.position.x, -3.3f, -2.9f);
		Contacto (pajaro, control.jugador);
		Frames (1.4f);
		Assert.True (control.menuover.activeInHierarchy);
	}
}
