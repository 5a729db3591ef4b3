/*
 * Tests the duck hunt. Ducks spawn only after Iniciar and fly across, and a tagged bullet kills a
 * duck for 10 points. Shots run out, and shot ducks can drop ammo boxes that refill them. The
 * constructor gives the controller a shot prefab.
 */
using UnityEngine;
using Xunit;

public class PatosTests : Escena {
	private readonly controladorpatos control;

	public PatosTests () {
		control = Controlador<controladorpatos> ();
		control.bala = Objeto ("disparo", true);
		Frames (0.1f);
	}

	/// <summary>
	/// Hits the target with a new "bala" and lets one frame pass; the bullet is returned so callers
	/// can check it was destroyed.
	/// </summary>
	private GameObject Cazar (GameObject pato) {
		GameObject bala = Objeto ("bala");
		bala.tag = "bala";
		Contacto (pato, bala);
		Frames (0.02f);
		return bala;
	}

	[Fact]
	public void UnaPartidaCazaPatosHastaQuedarseSinBalas () {
		spawnpatos spawn = Poner<spawnpatos> (Objeto ("spawn"));
		spawn.pato1 = spawn.pato2 = Objeto ("pato", true);
		pato prefab = Poner<pato> (spawn.pato1);
		prefab.VelocidadX = 2;
		Frames (3.5f);
		Assert.Null (GameObject.Find ("pato(Clone)"));
		control.Iniciar ();
		Frames (3.1f);
		GameObject volando = GameObject.Find ("pato(Clone)");
		Frames (0.5f);
		Assert.InRange (volando.transform.position.x, 0.9f, 1.2f);
		GameObject bala = Cazar (volando);
		Assert.True (volando == null && bala == null);
		Assert.NotNull (GameObject.Find ("explosion(Clone)"));
		Assert.Equal ("10", control.Textopuntos.text);

		for (int i = 0; i < 20; i++) {
			control.SendMessage ("Disparar");
		}
		Frames (0.02f);
		Assert.NotNull (GameObject.Find ("disparo(Clone)"));
		Assert.Equal ("0", control.textobalas.text);
		// Twenty shots empty the count to 0 and hide the fire button.
		Assert.False (control.botondisparar.activeInHierarchy);
		FinDePartida (control, "MaximaPatos", "LEADERBOARD_ID_PATOS", 10, "patos", 1.2f);
	}

	[Fact]
	public void LosPatosSueltanBalasQueSumanSiete () {
		control.Iniciar ();
		GameObject caja = Objeto ("caja", true);
		Poner<ammopatos> (caja);
		// Ducks are shot until the first box appears, at most 30 ducks.
		for (int i = 0; i < 30 && GameObject.Find ("caja(Clone)") == null; i++) {
			GameObject pato = Objeto ("pato");
			Poner<pato> (pato).balas = caja;
			Frames (0.02f);
			Cazar (pato);
		}
		GameObject soltada = GameObject.Find ("caja(Clone)");
		Assert.NotNull (soltada);
		control.SendMessage ("Disparar");
		GameObject bala = Cazar (soltada);
		Assert.True (soltada == null && bala == null);
		// 26 is 20 − 1 + 7: the twenty shots the other test empties, minus one shot fired, plus
		// seven from the box.
		Assert.Equal ("26", control.textobalas.text);
	}
}
