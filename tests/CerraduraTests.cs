/*
 * Plays the controladorcerradura game: a turning player that must strike while it overlaps the
 * single active ball of seleccionarbola, and a miss that ends the game. Giro reads the z angle in
 * the 0 to 360 range, so a turn of -50° reads as 310.
 */
using UnityEngine;
using Xunit;

public class CerraduraTests : Escena {
	private readonly controladorcerradura control;
	private readonly seleccionarbola bolas;

	public CerraduraTests () {
		control = Controlador<controladorcerradura> ();
		bolas = Poner<seleccionarbola> (control.controladorbola);
		Poner<colisioncerradura> (bolas.bola1);
		control.jugador.tag = "jugador";
		Frames (0.1f);
	}

	private static float Giro (GameObject objeto) {
		return objeto.transform.rotation.eulerAngles.z;
	}

	[Fact]
	public void UnaPartidaPuntuaAlTocarEnSuSitioYTerminaAlFallar () {
		// Before Iniciar, Atacar neither turns the player nor ends the game.
		control.Atacar ();
		Frames (0.1f);
		Assert.False (control.menuover.activeInHierarchy);
		Assert.Equal (0f, Giro (control.jugador));

		control.Iniciar ();
		Frames (1f);
		// After a second of play the player sits at about 310°. Striking while the ball touches it
		// scores 5 to 9, turns the player to about 1°, and leaves exactly one of the fourteen
		// balls active.
		Assert.InRange (Giro (control.jugador), 309f, 311f);
		Contacto (bolas.bola1, control.jugador);
		control.Atacar ();
		Frames (1f);
		Assert.InRange (Giro (control.jugador), 1f, 1.5f);
		int puntos = int.Parse (control.Textopuntos.text);
		Assert.InRange (puntos, 5, 9);
		Assert.Single (new[] { bolas.bola1, bolas.bola2, bolas.bola3, bolas.bola4, bolas.bola5, bolas.bola6, bolas.bola7,
			bolas.bola8, bolas.bola9, bolas.bola10, bolas.bola11, bolas.bola12, bolas.bola13, bolas.bola14 }, b => b.activeInHierarchy);

		// A strike with no ball touching ends the game with the score it had.
		control.Atacar ();
		FinDePartida (control, "MaximaCerradura", "CgkI0Y2Fj88eEAIQDw", puntos, "cerradura");
	}

	[Fact]
	public void FueraDeSitioElToqueAcabaLaPartida () {
		control.Iniciar ();
		// The exit after the enter leaves the ball out of reach, so the strike ends the game at 0.
		Contacto (bolas.bola1, control.jugador);
		Contacto (bolas.bola1, control.jugador, "OnTriggerExit");
		control.Atacar ();
		Frames (1.4f);
		Assert.True (control.menuover.activeInHierarchy);
		Assert.Equal ("0", control.Textopuntos.text);
	}
}
