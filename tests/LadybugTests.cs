/*
 * Tests the cube-rush pieces: camaracube climbs over time and stops once the player drops. A
 * trigger destroys what it touches, scoring cubes and ending the round when it touches the player.
 */
using UnityEngine;
using Xunit;

public class LadybugTests : Escena {
	[Fact]
	public void ElDestructorPuntuaLoQueBorraYAcabaConElJugador () {
		controladorladybug control = Controlador<controladorladybug> ();
		control.gameObject.transform.position = new Vector3 (0, -5, 0);
		GameObject jugador = Objeto ("jugador");
		jugador.tag = "jugador";
		camaracube camara = Poner<camaracube> (Objeto ("camara"));
		GameObject trigger = Objeto ("trigger");
		Poner<colisonescuberush> (trigger);
		Frames (0.5f);
		Assert.InRange (camara.transform.position.y, 1.7f, 1.8f);
		Frames (1f);
		// The camera rises about 1.8 units per second, and moving the player to y -10 stops it.
		Assert.InRange (camara.transform.position.y, 3.5f, 3.6f);
		jugador.transform.position = new Vector3 (0, -10, 0);
		Frames (0.5f);
		Assert.InRange (camara.transform.position.y, 3.5f, 3.6f);

		GameObject cubo = Objeto ("cubo");
		Contacto (trigger, cubo);
		Frames (0.02f);
		Assert.True (cubo == null);
		Assert.Equal ("1", control.Textopuntos.text);
		Contacto (trigger, jugador);
		Contacto (trigger, Objeto ("otro"));
		Frames (0.02f);
		// Neither the player nor the extra object adds a point; the player's hit records one death
		// and a best score of 1.
		Assert.Equal ("1", control.Textopuntos.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaximaLadybug"));
	}
}
