/*
 * Checks small reusable components one at a time: timed self-destruction, several followers,
 * constant-velocity movers, teleport triggers and the colour-cycling sprite.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PiezasTests : Escena {
	[Fact]
	public void DestruirsegundosDuraLosSegundosQueSeLeDan () {
		GameObject efecto = Objeto ("efecto");
		Poner<destruirsegundos> (efecto);
		GameObject largo = Objeto ("largo");
		Poner<destruirsegundos> (largo).Segundos = 8;
		// The default lifetime ends between 4.9 and 5.2 seconds; with Segundos = 8 it ends between
		// 7.7 and 8.2.
		Frames (4.9f);
		Assert.False (efecto == null);
		Frames (0.3f);
		Assert.True (efecto == null);
		Frames (2.5f);
		Assert.False (largo == null);
		Frames (0.5f);
		Assert.True (largo == null);
	}

	[Fact]
	public void LosSeguidoresSiguenASuObjetivo () {
		GameObject objetivo = Objeto ("Objetivo");
		objetivo.transform.position = new Vector3 (4, 6, 0);
		GameObject plano = Objeto ("plano");
		plano.transform.position = new Vector3 (0, 1, -10);
		Poner<seguirSencillo> (plano);
		GameObject lejos = Objeto ("lejos");
		seguirSencillo conDistancia = Poner<seguirSencillo> (lejos);
		conDistancia.vertical = conDistancia.distancia = true;
		conDistancia.Distacia = 3;
		GameObject alto = Objeto ("alto");
		Poner<seguiry> (alto);
		GameObject camara = Objeto ("camara");
		Poner<smoothfollow> (camara).target = objetivo.transform;
		Frames (0.02f);
		// By default seguirSencillo copies only the target's x, giving (4, 1, -10). With vertical
		// and distancia it also copies y and stays Distacia behind in x (4 − 3 = 1). seguiry
		// copies only y.
		Assert.Equal (new Vector3 (4, 1, -10), plano.transform.position);
		Assert.Equal (new Vector3 (1, 6, 0), lejos.transform.position);
		Assert.Equal (new Vector3 (0, 6, 0), alto.transform.position);
		Frames (3f);
		// With the target at y 6, the smoothfollow camera reaches y about 9.5 after three seconds.
		Assert.Equal (9.5f, camara.transform.position.y, 1);

		// Paramiento stops the plane following, so its x stays 4 after the target moves to 8.
		plano.SendMessage ("Paramiento");
		objetivo.transform.position = new Vector3 (8, 2, 0);
		Frames (0.02f);
		Assert.Equal (4f, plano.transform.position.x);
		Assert.Equal (2f, alto.transform.position.y);
		objetivo.SetActive (false);
		objetivo.transform.position = new Vector3 (8, 7, 0);
		Frames (0.02f);
		// Once the target is inactive, seguiry no longer follows it and stays at 2.
		Assert.Equal (2f, alto.transform.position.y);
	}

	[Fact]
	public void LasVelocidadesYElTransporteMuevenCadaUnoSuEje () {
		GameObject sube = Objeto ("sube");
		Poner<velocidadpropia> (sube);
		GameObject avanza = Objeto ("avanza");
		Poner<velocidadx> (avanza);
		GameObject fondo = Objeto ("fondo");
		Poner<velocidadz> (fondo);
		Frames (1f);
		Assert.Equal (5f, sube.transform.position.y, 3);
		Assert.Equal (5f, avanza.transform.position.x, 3);
		// In one second, velocidadpropia moves 5 on y, velocidadx moves 5 on x and velocidadz
		// moves 10 on z.
		Assert.Equal (10f, fondo.transform.position.z, 3);

		GameObject portal = Objeto ("portal");
		Poner<transportar> (portal).posicion = -3;
		GameObject lateral = Objeto ("lateral");
		transportar alLado = Poner<transportar> (lateral);
		alLado.posicion = 7;
		alLado.horizontal = true;
		sube.tag = "jugador";
		Contacto (portal, sube);
		// transportar sets only y to posicion, or only x when horizontal is set, and only for
		// objects tagged "jugador"; the untagged object stays at y 0.
		Assert.Equal (-3f, sube.transform.position.y);
		Contacto (lateral, sube);
		Assert.Equal (new Vector3 (7, -3, 0), sube.transform.position);
		Contacto (portal, avanza);
		Assert.Equal (0f, avanza.transform.position.y);
	}

	[Fact]
	public void CambiarcolorRecorreSuSecuencia () {
		cambiarcolor[] modos = { Poner<cambiarcolor> (Objeto ("modo0")), Poner<cambiarcolor> (Objeto ("modo1")), Poner<cambiarcolor> (Objeto ("modo2")) };
		modos[1].Modo = 1;
		modos[2].Modo = 2;
		Color[][] secuencias = {
			new[] { Color.blue, Color.red, Color.green, Color.magenta, Color.yellow, Color.cyan },
			new[] { Color.yellow, Color.red, Color.blue, Color.magenta, Color.yellow, Color.blue },
			new[] { Color.blue, Color.green, Color.cyan, Color.blue, Color.yellow, Color.cyan }
		};
		var vistos = new[] { new List<Color> (), new List<Color> (), new List<Color> () };
		for (int frame = 0; frame < 50; frame++) {
			Frames (0.02f);
			for (int modo = 0; modo < 3; modo++) {
				Color color = modos[modo].GetComponent<SpriteRenderer> ().color;
				// Records each new opaque colour over 50 frames, skipping repeats and fully
				// transparent frames.
				if (color.a > 0 && (vistos[modo].Count == 0 || !vistos[modo][vistos[modo].Count - 1].Equals (color))) {
					vistos[modo].Add (color);
				}
			}
		}
		for (int modo = 0; modo < 3; modo++) {
			// Each mode must show its six colours in order and then start again with the first.
			Assert.Equal (secuencias[modo], vistos[modo].GetRange (0, 6));
			Assert.Equal (secuencias[modo][0], vistos[modo][6]);
		}
	}
}
