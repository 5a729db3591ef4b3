/*
 * Plays the controladorcolor game: eight falling points at x = 0 to 7 and y = 5, and a player
 * dragged onto a point of its own colour to score. A wrong colour stops the points, disables the
 * player's collider and ends the game. The constructor wires the player's colisionescolor script
 * to the controller and calls Iniciar.
 */
using UnityEngine;
using Xunit;

public class ColorTests : Escena {
	private readonly controladorcolor control;
	private readonly GameObject[] puntos;

	public ColorTests () {
		control = Controlador<controladorcolor> ();
		control.jugador.tag = "azul";
		Poner<colisionescolor> (control.jugador).control = control.gameObject;
		Poner<DragMe> (control.jugador);
		puntos = new[] { control.punto1, control.punto2, control.punto3, control.punto4, control.punto5, control.punto6, control.punto7, control.punto8 };
		for (int i = 0; i < 8; i++) {
			puntos[i].transform.position = new Vector3 (i, 5, 0);
			Poner<puntocolor> (puntos[i]);
		}
		Frames (0.1f);
		control.Iniciar ();
	}

	/// <summary>
	/// Each call adds one more child under the point, so repeated calls keep adding up.
	/// </summary>
	private void Hijos (GameObject punto, int cuantos) {
		for (int i = 0; i < cuantos; i++) {
			new GameObject ("hijo").transform.SetParent (punto.transform);
		}
	}

	[Fact]
	public void UnaPartidaArrastraAlJugadorASuColorYTerminaEnOtro () {
		control.punto3.tag = "azul";
		Frames (1f);
		// After a second, a point with the player's colour is expected to have fallen to between
		// 3.8 and 4.
		Assert.InRange (control.punto3.transform.position.y, 3.8f, 4f);

		Input.mouseButton = true;
		// Holding the button at (2, 4, -10) drags the player to (2, 4, 0), which drops z.
		Input.mousePosition = new Vector3 (2, 4, -10);
		Frames (0.02f);
		Assert.Equal (new Vector3 (2, 4, 0), control.jugador.transform.position);
		Contacto (control.jugador, control.punto3);
		Frames (0.02f);
		// The match scores 1, puts the player back at the origin with one of five colours and a
		// sprite, and raises the point above 4.9.
		Assert.Equal ("1", control.Textopuntos.text);
		Assert.Equal (new Vector3 (), control.jugador.transform.position);
		Assert.True (control.punto3.transform.position.y > 4.9f);
		Assert.Contains (control.jugador.tag, new[] { "azul", "rojo", "morado", "verde", "naranja" });
		Assert.NotNull (control.jugador.GetComponent<SpriteRenderer> ().sprite);
		Input.mousePosition = new Vector3 (3, 3, 0);
		Frames (0.1f);
		// Moving the mouse while the button is still held leaves the player in place. Only a
		// release and a fresh press drag it to (3, 3, 0).
		Assert.Equal (new Vector3 (), control.jugador.transform.position);
		Input.mouseButton = false;
		Frames (0.02f);
		Input.mouseButton = true;
		Frames (0.02f);
		Assert.Equal (new Vector3 (3, 3, 0), control.jugador.transform.position);

		control.punto5.tag = "ninguno";
		Contacto (control.jugador, control.punto5);
		float altura = control.punto1.transform.position.y;
		Frames (0.5f);
		// After the mismatch, punto1 stays at its height for 0.5 s, the collider is off, the
		// sprite is gone, and the game ends at 0.8 s.
		Assert.Equal (altura, control.punto1.transform.position.y);
		Assert.False (control.jugador.GetComponent<SphereCollider> ().enabled);
		Assert.Null (control.jugador.GetComponent<SpriteRenderer> ().sprite);
		FinDePartida (control, "MaximaColor", "CgkI0Y2Fj88eEAIQBg", 1, "colorswipe", 0.8f);
	}

	[Fact]
	public void LosHijosDelPuntoEligenElPremio () {
		puntocolor punto = control.punto1.GetComponent<puntocolor> ();
		Hijos (control.punto2, 1);
		control.punto2.tag = control.jugador.tag;
		Contacto (control.jugador, control.punto2);
		// With one, two and then three children under punto2, punto1's velocidad is expected to be
		// 1, 2 and then 1. The three matches bring the score to 7.
		Assert.Equal (1f, punto.velocidad);
		Hijos (control.punto2, 1);
		control.punto2.tag = control.jugador.tag;
		Contacto (control.jugador, control.punto2);
		Assert.Equal (2f, punto.velocidad);
		Hijos (control.punto2, 1);
		control.punto2.tag = control.jugador.tag;
		Contacto (control.jugador, control.punto2);
		Assert.Equal (1f, punto.velocidad);
		Frames (0.02f);
		Assert.Equal ("7", control.Textopuntos.text);
	}
}
