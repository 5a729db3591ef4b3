/*
 * Plays the controladorarkanoid game: bricks that take several hits, lives spent as balls reach
 * the destructor, the spare ball held back while an extra ball is in play, level changes and
 * missiles. The constructor names and tags the prefabs and the first ball as the scripts look for
 * them, places a destructor, and sends Iniciar. Balls the scripts create are found by their clone
 * name, "Pelota(Clone)".
 */
using UnityEngine;
using Xunit;

public class ArkanoidTests : Escena {
	private readonly controladorarkanoid control;
	private readonly GameObject destructor;

	public ArkanoidTests () {
		control = Controlador<controladorarkanoid> ();
		control.bolaPrefab = Objeto ("Pelota", true);
		control.bolaPrefab.tag = "bala";
		control.bolaextraprefab = Objeto ("Pelotaextra", true);
		control.bolaextraprefab.tag = "food";
		control.bolainicial.name = "Pelota";
		control.bolainicial.tag = "bala";
		destructor = Objeto ("destructor");
		Poner<destructorcamara> (destructor);
		Frames (0.1f);
		// Every test begins with the round already started.
		control.SendMessage ("Iniciar");
	}

	[Fact]
	public void UnaPartidaRompeLadrillosYTerminaAlPerderTresBolas () {
		GameObject ladrillo = Objeto ("ladrillo");
		bloqueduro bloque = Poner<bloqueduro> (ladrillo);
		bloque.mensaje = "Puntos";
		Frames (0.1f);
		// The brick takes three hits: the first shows sp2, the second sp1, and the third destroys
		// it. Its message adds 1 to the score.
		ladrillo.SendMessage ("OnCollisionEnter");
		Assert.Same (bloque.sp2, ladrillo.GetComponent<SpriteRenderer> ().sprite);
		ladrillo.SendMessage ("OnCollisionEnter");
		Assert.Same (bloque.sp1, ladrillo.GetComponent<SpriteRenderer> ().sprite);
		ladrillo.SendMessage ("OnCollisionEnter");
		Frames (0.1f);
		// A destroyed object compares equal to null, so this check passes only once the brick is
		// gone.
		Assert.True (ladrillo == null);
		Assert.Equal ("1", control.Textopuntos.text);

		// Losing the first ball leaves the lives text at "1". Two more clone balls are lost after
		// it, which hides the lives display and ends the game with a best of 1.
		Contacto (destructor, control.bolainicial);
		Frames (0.1f);
		Assert.Equal ("1", control.Textovidas.text);
		Contacto (destructor, GameObject.Find ("Pelota(Clone)"));
		Frames (0.1f);
		Contacto (destructor, GameObject.Find ("Pelota(Clone)"));
		Frames (0.1f);
		Assert.False (control.vidasvidas.activeInHierarchy);
		FinDePartida (control, "MaximaArkanoid", "LEADERBOARD_ID_ARKANOID", 1, "Nivel01", 1.2f);
	}

	[Fact]
	public void LaBolaDeRepuestoEsperaAQueCaigaLaExtra () {
		GameObject bonus = Objeto ("bonus");
		Poner<bonuus> (bonus).Mensaje = "Bonus2";
		control.barra.tag = "plataforma";
		Frames (0.1f);
		// The bonus touching the bar, which is tagged "plataforma", is expected to release an
		// extra ball.
		Contacto (bonus, control.barra);
		Frames (0.1f);
		GameObject extra = GameObject.Find ("Pelotaextra(Clone)");
		Assert.NotNull (extra);

		Contacto (destructor, control.bolainicial);
		Frames (0.1f);
		// While the extra ball is still in play, losing the main ball makes no replacement. A
		// replacement appears only once the extra ball is lost too.
		Assert.Null (GameObject.Find ("Pelota(Clone)"));
		Contacto (destructor, extra);
		Frames (0.1f);
		GameObject repuesto = GameObject.Find ("Pelota(Clone)");
		Assert.Equal ("1", control.Textovidas.text);
		control.barra.transform.position = new Vector3 (2, 0, 0);
		// The replacement ball is expected to follow the bar, 1.5 above it.
		Assert.Equal (new Vector3 (2, 1.5f, 0), repuesto.transform.position);
	}

	[Fact]
	public void DieciseisLadrillosPasanAlNivelDos () {
		control.n2.SetActive (false);
		// Fifteen "Puntos" leave level 2 hidden. A "Puntos2" then shows level 2, spawns a b2 clone
		// and a fresh ball, and removes the first ball; the score reads 17, which is 15 plus 2.
		for (int i = 0; i < 15; i++) {
			control.SendMessage ("Puntos");
		}
		Frames (0.1f);
		Assert.False (control.n2.activeInHierarchy);
		control.SendMessage ("Puntos2");
		Frames (0.1f);
		Assert.True (control.n2.activeInHierarchy);
		Assert.NotNull (GameObject.Find ("b2(Clone)"));
		Assert.NotNull (GameObject.Find ("Pelota(Clone)"));
		Assert.True (control.bolainicial == null);
		Assert.Equal ("17", control.Textopuntos.text);
	}

	[Fact]
	public void LaBolaExtraNoPasaDeNivel () {
		// Contado on the ball prefab counts every ball made. Across the extra ball, the lost balls
		// and the level change, exactly two are expected.
		control.bolaPrefab.AddComponent<Contado> ();
		control.SendMessage ("Bonus2");
		Contacto (destructor, control.bolainicial);
		for (int i = 0; i < 16; i++) {
			control.SendMessage ("Puntos");
		}
		Frames (0.02f);
		Contacto (destructor, GameObject.Find ("Pelota(Clone)"));
		Frames (0.02f);
		Assert.NotNull (GameObject.Find ("Pelota(Clone)"));
		Assert.Equal ("0", control.Textovidas.text);
		control.SendMessage ("Bonus2");
		Frames (0.02f);
		Contacto (destructor, GameObject.Find ("Pelotaextra(Clone)"));
		Frames (0.02f);
		Assert.Equal (2, Contado.creados);
	}

	[Fact]
	public void ElDecimoNivelCompletaLaPartidaUnaSolaVez () {
		control.gamecomplete.SetActive (false);
		// The brick counts for the ten levels add up to 301: 16 + 24 + 32 + 27 + 36 + 24 + 48 + 36
		// + 18 + 40. That total is the best score expected to be stored and reported.
		foreach (int ladrillos in new[] { 16, 24, 32, 27, 36, 24, 48, 36, 18, 40 }) {
			for (int i = 0; i < ladrillos; i++) {
				control.SendMessage ("Puntos");
			}
			Frames (0.02f);
		}
		Assert.True (control.gamecomplete.activeInHierarchy);
		Frames (0.5f);
		// Half a second after the game is complete, only one interstitial has been asked for.
		Assert.Equal (1, control.admob.interstitialsShown);
		Assert.Equal (301, PlayerPrefs.GetInt ("MaximaArkanoid"));
		Assert.True (Informado ("LEADERBOARD_ID_ARKANOID", 301));
	}

	[Fact]
	public void ElBonusDisparaCincoMisiles () {
		control.misil = Objeto ("misil", true);
		Poner<misil> (control.misil);
		control.misil.AddComponent<Contado> ();
		control.SendMessage ("Bonus1");
		Frames (1f);
		// Bonus1 is expected to fire five missiles within a second, each moving up at 8. A missile
		// that hits something is gone within 0.2 s, and three more seconds neither leave clones
		// behind nor create new ones.
		Assert.Equal (5, Contado.creados);
		GameObject disparado = GameObject.Find ("misil(Clone)");
		Assert.Equal (8f, disparado.GetComponent<Rigidbody> ().velocity.y);
		disparado.SendMessage ("OnCollisionEnter");
		Frames (0.2f);
		Assert.True (disparado == null);
		Frames (3f);
		Assert.Null (GameObject.Find ("misil(Clone)"));
		Assert.Equal (5, Contado.creados);
	}
}
