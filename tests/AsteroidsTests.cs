/*
 * Plays the controladorasteroids game: shooting, a divisible rock that splits after three bullet
 * hits, lives lost on contact with the player, and wrapping at the screen edges. The constructor
 * gives the rock its points message "Puntos3" and sets both of its halves to the "mitad" prefab,
 * then calls Iniciar.
 */
using UnityEngine;
using Xunit;

public class AsteroidsTests : Escena {
	private readonly controladorasteroids control;
	private readonly GameObject roca;

	public AsteroidsTests () {
		control = Controlador<controladorasteroids> ();
		control.jugador.tag = "jugador";
		roca = Objeto ("roca");
		meteoro piedra = Poner<meteoro> (roca);
		piedra.MensajePuntos = "Puntos3";
		piedra.divisible = true;
		piedra.Division1 = piedra.Division2 = Objeto ("mitad", true);
		Frames (0.1f);
		control.Iniciar ();
	}

	[Fact]
	public void UnaPartidaRompeMeteoritosYTerminaConLaSextaVida () {
		spwnsmeteo spawn = Poner<spwnsmeteo> (Objeto ("spawn"));
		spawn.objeto1 = spawn.objeto2 = Objeto ("nuevo", true);
		control.Bala = Objeto ("Bala", true);
		// Holding fire for 0.3 s makes a bullet, and no new meteorite has spawned yet. One does
		// spawn within the next 3 s.
		control.SendMessage ("Disparar");
		Frames (0.3f);
		control.SendMessage ("DejarDisparar");
		Assert.NotNull (GameObject.Find ("Bala(Clone)"));
		Assert.Null (GameObject.Find ("nuevo(Clone)"));
		Frames (3f);
		Assert.NotNull (GameObject.Find ("nuevo(Clone)"));

		// Three bullet contacts destroy the rock, leave a half behind, and make the score 3.
		for (int i = 0; i < 3; i++) {
			GameObject bala = Objeto ("bala");
			bala.tag = "bala";
			Contacto (roca, bala);
		}
		Frames (0.1f);
		Assert.True (roca == null);
		Assert.NotNull (GameObject.Find ("mitad(Clone)"));
		Assert.Equal ("3", control.Textopuntos.text);

		GameObject otra = GameObject.Find ("mitad(Clone)");
		Poner<meteoro> (otra);
		Frames (0.1f);
		// Five contacts leave one life: v1 shows, v2 hides, and there is still no menu after 1.4
		// s. The sixth contact hides v1 and ends the game.
		for (int vida = 6; vida > 1; vida--) {
			Contacto (otra, control.jugador);
		}
		Frames (1.4f);
		Assert.True (control.v1.activeInHierarchy);
		Assert.False (control.v2.activeInHierarchy);
		Assert.False (control.menuover.activeInHierarchy);
		Contacto (otra, control.jugador);
		Frames (0.1f);
		Assert.False (control.v1.activeInHierarchy);
		FinDePartida (control, "MaximaASt", "LEADERBOARD_ID_ASTEROIDS", 3, "asteroid", 1.2f);
	}

	[Fact]
	public void LosMeteoritosDanLaVueltaALaPantalla () {
		// Past an edge, one frame moves the rock to the opposite side: x 10.5 goes to -9.8, -10.5
		// to 9.8, y -7.5 to 7, and 7.5 to -7. After that the vertical speed is expected to be 0.
		roca.transform.position = new Vector3 (10.5f, 2, 0);
		Frames (0.02f);
		Assert.Equal (-9.8f, roca.transform.position.x, 2);
		roca.transform.position = new Vector3 (-10.5f, 2, 0);
		Frames (0.02f);
		Assert.Equal (9.8f, roca.transform.position.x, 2);
		roca.transform.position = new Vector3 (0, -7.5f, 0);
		Frames (0.02f);
		Assert.Equal (7f, roca.transform.position.y, 2);
		roca.transform.position = new Vector3 (0, 7.5f, 0);
		Frames (0.02f);
		Assert.Equal (-7f, roca.transform.position.y, 2);
		Assert.Equal (0f, roca.GetComponent<Rigidbody> ().velocity.y);
	}
}
