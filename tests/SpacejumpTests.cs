/*
 * Tests the orbit jumper. The ship sits on one of two anchor points under the rotating giramiento,
 * and Subir and Bajar switch between them. Moving down scores, the planet spins, and an "Enemigo"
 * hit ends the round.
 */
using UnityEngine;
using Xunit;

public class SpacejumpTests : Escena {
	[Fact]
	public void UnaPartidaSaltaEntreOrbitasYTerminaAlChocar () {
		controladorspacejump control = Controlador<controladorspacejump> ();
		control.posc.transform.position = new Vector3 (0, 2, 0);
		control.posl.transform.position = new Vector3 (0, 4, 0);
		control.posc.transform.SetParent (control.giramiento.transform);
		control.posl.transform.SetParent (control.giramiento.transform);
		Poner<cohetejump> (control.nave).Controlador = control.gameObject;
		Frames (0.1f);
		control.Iniciar ();
		Assert.True (control.Animar.GetComponent<Animator> ().GetBool ("iniciar"));
		Frames (0.62f);
		control.SendMessage ("Subir");
		// posl was placed at (0, 4) under giramiento, so reading (4, 0) means giramiento has
		// turned a quarter turn after 0.62 seconds.
		Assert.Equal (4f, control.nave.transform.position.x, 1);
		Assert.Equal (0f, control.nave.transform.position.y, 1);
		Assert.Equal ("0", control.Textopuntos.text);
		control.SendMessage ("Bajar");
		Frames (0.02f);
		Assert.Equal (2f, control.nave.transform.position.x, 1);
		// Bajar moves the ship to posc at radius 2 and scores 3; Subir scored nothing.
		Assert.Equal ("3", control.Textopuntos.text);
		Frames (1f);
		Assert.InRange (control.planeta.transform.rotation.eulerAngles.z, 97f, 100f);
		Frames (4f);
		Assert.InRange (control.planeta.transform.rotation.eulerAngles.z, 260f, 280f);

		GameObject meteorito = Objeto ("meteorito");
		meteorito.tag = "Enemigo";
		Contacto (control.nave, meteorito);
		Assert.Null (control.jugador.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (control.Animar.GetComponent<Animator> ().GetBool ("iniciar"));
		control.SendMessage ("Bajar");
		FinDePartida (control, "MaximaSpacejump", "LEADERBOARD_ID_SPACEJUMP", 3, "spacejump");
	}
}
