/*
 * Tests shoot-the-ball. No shot happens before Iniciar, and the central circle turns by
 * velocidadCentral. A ball that enters a "food" gap scores, while one that hits an "Enemigo" ends
 * shooting. The active obstacle ring follows the score.
 */
using UnityEngine;
using Xunit;

public class ShoottheballTests : Escena {
	private readonly controladorshoottheball control;

	public ShoottheballTests () {
		control = Controlador<controladorshoottheball> ();
		control.Boladisparar = Objeto ("bola", true);
		Poner<bolashoot> (control.Boladisparar);
		control.velocidadCentral = 90;
		Frames (0.1f);
	}

	/// <summary>
	/// Fires, waits a frame and returns the spawned ball, or null if none was fired.
	/// </summary>
	private GameObject Disparar () {
		control.SendMessage ("Disparar");
		Frames (0.02f);
		return GameObject.Find ("bola(Clone)");
	}

	[Fact]
	public void UnaPartidaAciertaEnElHuecoYTerminaEnElObstaculo () {
		Assert.Null (Disparar ());
		control.Iniciar ();
		Frames (1f);
		// One second after Iniciar with velocidadCentral 90, the circle reads 90 degrees.
		Assert.Equal (90f, control.CirculoCentral.transform.rotation.eulerAngles.z, 0);
		GameObject hueco = Objeto ("hueco");
		hueco.tag = "food";
		GameObject bola = Disparar ();
		Contacto (bola, hueco);
		Frames (0.02f);
		Assert.True (bola == null);
		Assert.Equal ("4", control.Textopuntos.text);

		GameObject obstaculo = Objeto ("obstaculo");
		obstaculo.tag = "Enemigo";
		Contacto (Disparar (), obstaculo);
		Frames (0.02f);
		Assert.Null (Disparar ());
		FinDePartida (control, "MaximaShoottheball", "LEADERBOARD_ID_SHOOTTHEBALL", 4, "shoottheball", 1.2f);
	}

	[Fact]
	public void ElAnilloCambiaConLaPuntuacion () {
		control.Iniciar ();
		GameObject[] anillos = { control.CirculoObstaculo1, control.CirculoObstaculo2, control.CirculoObstaculo3, control.CirculoObstaculo4 };
		// The score is raised until each threshold: at 96, 196, 348 and 352, only ring 1, 2, 3 or
		// 4 respectively is active.
		int[] hasta = { 96, 196, 348, 352 };
		for (int anillo = 0; anillo < 4; anillo++) {
			while (int.Parse (control.Textopuntos.text) < hasta[anillo]) {
				control.SendMessage ("Puntos");
				Frames (0.02f);
			}
			for (int i = 0; i < 4; i++) {
				Assert.Equal (i == anillo, anillos[i].activeInHierarchy);
			}
		}
	}
}
