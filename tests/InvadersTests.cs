/*
 * Tests the invaders controller and its pieces. Firing spawns shots, and a hit on an invader
 * scores by that invader's message. Shields and enemy shots destroy each other. Three hits on the
 * player remove both lives and end the round. A block of nine spawn points refills rows and brings
 * a boss on the third row.
 */
using UnityEngine;
using Xunit;

public class InvadersTests : Escena {
	private readonly controladorinvaders control;

	public InvadersTests () {
		control = Controlador<controladorinvaders> ();
		control.jugador.tag = "jugador";
		Frames (0.1f);
		control.Iniciar ();
	}

	/// <summary>
	/// Makes a projectile: the default tag "bala" marks a player shot, and "disparoenemigo" marks
	/// an enemy shot.
	/// </summary>
	private static GameObject Bala (string etiqueta = "bala") {
		GameObject bala = Objeto ("bala");
		bala.tag = etiqueta;
		return bala;
	}

	[Fact]
	public void UnaPartidaDerribaInvasoresYTerminaConLaTerceraBala () {
		control.bala = Objeto ("disparo", true);
		control.SendMessage ("Disparar");
		Frames (0.2f);
		control.SendMessage ("PararDisparar");
		Assert.NotNull (GameObject.Find ("disparo(Clone)"));
		GameObject marciano = Objeto ("marciano");
		Poner<invader> (marciano).Mensaje = "Puntos3";
		GameObject escudo = Objeto ("escudo");
		Poner<bloqueescudo> (escudo);
		GameObject bloque = Objeto ("bloque");
		Poner<movimientobloque> (bloque);
		Frames (1.1f);
		// movimientobloque carries the block to x -3 within 1.1 seconds.
		Assert.Equal (-3f, bloque.transform.position.x);

		Contacto (marciano, Bala ());
		GameObject rebote = Bala ("disparoenemigo");
		Contacto (escudo, rebote);
		Frames (0.02f);
		Assert.True (marciano == null && escudo == null && rebote == null);
		Assert.Equal ("3", control.Textopuntos.text);

		for (int vida = 3; vida > 0; vida--) {
			GameObject disparo = Objeto ("disparo");
			Poner<balaenemigo> (disparo);
			Frames (0.02f);
			Contacto (disparo, control.jugador);
			Frames (0.02f);
			Assert.True (disparo == null);
			// The second life icon survives the first hit and is gone from the second hit on; the
			// third hit also hides the first icon.
			Assert.Equal (vida > 2, control.v2.activeInHierarchy);
		}
		Assert.False (control.v1.activeInHierarchy);
		Assert.False (control.jugador.GetComponent<BoxCollider> ().enabled);
		FinDePartida (control, "MaximaInvaders", "LEADERBOARD_ID_INVADERS", 3, "spaceinvaders", 1.2f);
	}

	[Fact]
	public void UnaFilaRotaVuelveYCadaCuartaTraeAlJefe () {
		GameObject bloque = Objeto ("bloque");
		bloqueinvaders filas = Poner<bloqueinvaders> (bloque);
		// The nine spawn points become children of the block, so childCount counts them plus any
		// live invaders.
		foreach (GameObject punto in new[] { filas.punto1, filas.punto2, filas.punto3, filas.punto4, filas.punto5, filas.punto6, filas.punto7, filas.punto8, filas.punto9 }) {
			punto.transform.SetParent (bloque.transform);
		}
		filas.marciano = Objeto ("marciano", true);
		Poner<invader> (filas.marciano).Mensaje = "Puntos";
		spawnjefe jefes = Poner<spawnjefe> (filas.SpawnJefe);
		jefes.jefe = Objeto ("jefe", true);
		Poner<invader> (jefes.jefe).jefe = true;
		for (int fila = 1; fila <= 3; fila++) {
			Frames (4.9f);
			// A new row appears between 4.9 and 5.1 seconds: nine points before, nine points plus
			// nine invaders after.
			Assert.Equal (9, bloque.transform.childCount);
			Frames (0.2f);
			Assert.Equal (18, bloque.transform.childCount);
			for (int i = 0; i < 9; i++) {
				// Each "Puntos" invader gives one point, so three rows of nine give 27.
				Contacto (GameObject.Find ("marciano(Clone)"), Bala ());
				Frames (0.02f);
			}
			Frames (0.02f);
			// The boss appears only after the third cleared row.
			Assert.Equal (fila < 3, GameObject.Find ("jefe(Clone)") == null);
		}
		Assert.Equal ("27", control.Textopuntos.text);
	}
}
