/*
 * Tests spring pong. The player bounces off zones whose tag starts with its own colour, leaving
 * the first zone swaps colours, and a zone of the other colour ends the round. Platforms move
 * between lanes on Arriba and Abajo.
 */
using UnityEngine;
using Xunit;

public class SpringpongTests : Escena {
	private readonly controladorspringpong control;

	public SpringpongTests () {
		control = Controlador<controladorspringpong> ();
		control.jugador.tag = "rosa";
		Poner<colisionesspring> (control.jugador);
		Frames (0.1f);
		control.Iniciar ();
	}

	private GameObject Zona (string etiqueta) {
		GameObject zona = Objeto (etiqueta);
		zona.tag = etiqueta;
		return zona;
	}

	[Fact]
	public void UnaPartidaRebotaEnSuColorYTerminaEnElOtro () {
		Frames (0.5f);
		Assert.Equal (2f, control.jugador.transform.position.y, 1);
		Contacto (control.jugador, Zona ("rosaA"));
		Frames (0.5f);
		Assert.Equal (0f, control.jugador.transform.position.y, 1);
		Contacto (control.jugador, Zona ("rosaB"));
		Frames (0.25f);
		// The player climbs to y 2, drops to 0 after the rosaA hit and rises to 1 after rosaB, by
		// which point it has 20 points.
		Assert.Equal (1f, control.jugador.transform.position.y, 1);
		Assert.Equal ("20", control.Textopuntos.text);

		Contacto (control.jugador, Zona ("rosaA"), "OnTriggerExit");
		Assert.Contains (control.jugador.tag, new[] { "rosa", "azul" });
		Assert.NotEqual (control.bolaa1.tag, control.bolaa2.tag);
		Assert.NotEqual (control.bolab1.tag, control.bolab2.tag);
		Color color = control.spritejugador.GetComponent<SpriteRenderer> ().color;
		// After the colour swap the tag is rosa or azul, each pair of balls differs, and the
		// sprite's red channel is 0 for azul and 1 for rosa.
		Assert.Equal (control.jugador.tag == "azul" ? 0f : 1f, color.r);

		// Picks a zone of the other colour, which turns off the collider.
		Contacto (control.jugador, Zona (control.jugador.tag == "azul" ? "rosaB" : "azulB"));
		Assert.False (control.jugador.GetComponent<SphereCollider> ().enabled);
		FinDePartida (control, "MaximaSpring", "LEADERBOARD_ID_PLACEHOLDER", 20, "springpong");
	}

	[Fact]
	public void LasPlataformasCambianDeCarril () {
		control.SendMessage ("Arriba");
		control.SendMessage ("Abajo");
		// Arriba then Abajo move both platforms to x -1; a second Arriba returns the upper
		// platform to 0.
		Assert.Equal (-1f, control.PlatArriba.transform.position.x);
		Assert.Equal (-1f, control.PlatAbajo.transform.position.x);
		control.SendMessage ("Arriba");
		Assert.Equal (0f, control.PlatArriba.transform.position.x);
	}
}
