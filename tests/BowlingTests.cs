/*
 * Plays the controladorbowling game: a ball launched down the lane, pins that count once they
 * drop, and the end of the lane that removes the ball. The constructor tags the ball "bala" but
 * plays no frames.
 */
using UnityEngine;
using Xunit;

public class BowlingTests : Escena {
	private readonly controladorbowling control;
	private readonly GameObject bola;

	public BowlingTests () {
		control = Controlador<controladorbowling> ();
		bola = Objeto ("bola");
		bola.tag = "bala";
	}

	[Fact]
	public void UnTiroDerribaBolosHastaElFinalDeLaPista () {
		control.FuerzaLanzamiento = new Vector3 (0, 0, 10);
		Poner<bolabolo> (bola);
		GameObject[] bolos = { Objeto ("bolo"), Objeto ("bolo") };
		foreach (GameObject bolo in bolos) {
			bolo.transform.position = new Vector3 (0, 2, 18);
			Poner<bolo> (bolo);
		}
		GameObject fondo = Objeto ("fondo");
		Poner<colisionbola> (fondo);
		Frames (1f);
		// A launch force of (0, 0, 10) is expected to give a velocity of (1, 0, 20) and to carry
		// the ball to z ≈ 20 within a second.
		Assert.Equal (new Vector3 (1, 0, 20), bola.GetComponent<Rigidbody> ().velocity);
		Assert.Equal (20f, bola.transform.position.z, 0);

		// Dropping a pin to y = 1 scores 1. Once the lane end has removed the ball, a second
		// fallen pin adds nothing, and one death and a best of 1 are stored.
		bolos[0].transform.position = new Vector3 (0, 1, 18);
		Frames (0.1f);
		Assert.Equal ("1", control.Textopuntos.text);
		Contacto (fondo, bola);
		Frames (0.02f);
		Assert.True (bola == null);
		bolos[1].transform.position = new Vector3 (0, 1, 18);
		Frames (0.1f);
		Assert.Equal ("1", control.Textopuntos.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaximaBowling"));
	}

	[Fact]
	public void LaBolaSeTuerceHaciaSuLado () {
		control.FuerzaLanzamiento = new Vector3 (0, 55, 40);
		bola.transform.position = new Vector3 (-1, 0, 0);
		Poner<bolabolo> (bola);
		Frames (0.02f);
		// Starting at x = -1, the ball's x speed becomes -0.3. Touching a "food" lane changes its
		// velocity to (-1, 55, 30).
		Assert.Equal (new Vector3 (-0.3f, 55, 40), bola.GetComponent<Rigidbody> ().velocity);
		GameObject carril = Objeto ("carril");
		carril.tag = "food";
		Contacto (bola, carril);
		Assert.Equal (new Vector3 (-1, 55, 30), bola.GetComponent<Rigidbody> ().velocity);
	}
}
