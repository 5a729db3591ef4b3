/*
 * Tests the main menu. Game buttons unlock by total deaths or by a stored best score, and the
 * language switch rewrites texts. Each game method must load the same scene its own controller
 * restarts into.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Escena {
	private readonly controladormenu menu;

	public MenuTests () {
		menu = Controlador<controladormenu> ();
	}

	/// <summary>
	/// Builds a button with its unlock message and score key, and hides its failure message so the
	/// tests can watch it appear.
	/// </summary>
	private botonjuego Boton (string mensaje, string marcador) {
		botonjuego boton = Poner<botonjuego> (Objeto ("boton"));
		boton.mensaje = mensaje;
		boton.marcador = marcador;
		boton.FalloMensaje.SetActive (false);
		return boton;
	}

	[Fact]
	public void UnJuegoSeAbreAlLlegarASuMarca () {
		botonjuego partidas = Boton ("Flappybird", "");
		botonjuego record = Boton ("Geometry", "MaximaGeometry");
		record.puntuacion = true;
		record.puntos = 50;
		Frames (0.02f);
		Assert.Same (partidas.Malo, partidas.GetComponent<Image> ().sprite);
		partidas.CargarEscena ();
		// With no deaths stored the button shows Malo, and trying to open it shows the failure
		// message.
		Assert.True (partidas.FalloMensaje.activeInHierarchy);

		PlayerPrefs.SetInt ("MuertesTotales", 15);
		PlayerPrefs.SetInt ("MaximaGeometry", 49);
		Frames (0.02f);
		// Fifteen total deaths unlock the button whose score key is empty.
		Assert.Same (partidas.Bueno, partidas.GetComponent<Image> ().sprite);
		Assert.Same (record.Malo, record.GetComponent<Image> ().sprite);
		record.CargarEscena ();
		// A score button needs the stored best to reach puntos: 49 keeps it locked and the scene
		// stays "prueba", while 50 opens "geometryjump".
		Assert.True (record.FalloMensaje.activeInHierarchy);
		Assert.Equal ("prueba", SceneManager.GetActiveScene ().name);

		PlayerPrefs.SetInt ("MaximaGeometry", 50);
		Frames (0.02f);
		Assert.Same (record.Bueno, record.GetComponent<Image> ().sprite);
		record.CargarEscena ();
		Assert.Equal ("geometryjump", SceneManager.GetActiveScene ().name);
		partidas.CargarEscena ();
		Assert.Equal ("flappybird", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void ElIdiomaCambiaCadaTexto () {
		idioma titulo = Poner<idioma> (Objeto ("titulo"));
		titulo.TextoIngles = "Play";
		titulo.TextoEspanyol = "Jugar";
		Frames (0.02f);
		Assert.Equal ("Play", titulo.Texto.text);
		menu.Espanyol ();
		Frames (0.02f);
		Assert.Equal ("Jugar", titulo.Texto.text);
		menu.Ingles ();
		Frames (0.02f);
		Assert.Equal ("Play", titulo.Texto.text);
	}

	[Fact]
	public void CadaJuegoDelMenuCargaLaEscenaDeSuControlador () {
		foreach (MethodInfo juego in typeof(controladormenu).GetMethods (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (juego.Name == "Ingles" || juego.Name == "Espanyol") {
				continue;
			}
			menu.SendMessage (juego.Name);
			string escena = SceneManager.GetActiveScene ().name;
			// Each remaining public method name must match a type named "controlador" plus the
			// lowercase name that has a Reiniciar method, for example Geometry to
			// controladorgeometry. Otherwise Assembly.GetType returns null and the test fails.
			Type controlador = typeof(controladormenu).Assembly.GetType ("controlador" + juego.Name.ToLower ());
			controlador.GetMethod ("Reiniciar").Invoke (Activator.CreateInstance (controlador), null);
			Assert.Equal (SceneManager.GetActiveScene ().name, escena);
		}
	}
}
