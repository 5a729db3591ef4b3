/*
 * Plays the controladorbird game: spawned birds that score when they meet an "Enemigo" object, a
 * countdown, a bonus that adds time, and time lost when a bird escapes. The constructor places the
 * enemy and plays 0.1 s before any test starts.
 */
using UnityEngine;
using Xunit;

public class BirdTests : Escena {
	private readonly controladorbird control;
	private readonly GameObject enemigo;

	public BirdTests () {
		control = Controlador<controladorbird> ();
		enemigo = Objeto ("enemigo");
		enemigo.tag = "Enemigo";
		Frames (0.1f);
	}

	[Fact]
	public void UnaPartidaCazaPajarosHastaQueSeAcabaElTiempo () {
		// A 3-second clock and a 0.5 s spawn interval keep the test short. No bird spawns until
		// Iniciar is called.
		control.segundos = 3;
		GameObject prefab = Objeto ("pajaro", true);
		Poner<pajaro> (prefab).Mensaje = "Puntos2";
		spawnbirds spawn = Poner<spawnbirds> (Objeto ("spawn"));
		spawn.control = control.gameObject;
		spawn.intervalo = 0.5f;
		spawn.pajaro1 = spawn.pajaro2 = spawn.pajaro3 = spawn.pajaro4 = prefab;
		Frames (0.5f);
		Assert.Null (GameObject.Find ("pajaro(Clone)"));

		control.Iniciar ();
		Frames (0.1f);
		// The first bird is expected at x > 0. Catching it spawns a score popup, adds 10 points,
		// and leaves the clock at 3.
		GameObject pajaro = GameObject.Find ("pajaro(Clone)");
		Assert.True (pajaro.transform.position.x > 0);
		Contacto (pajaro, enemigo);
		Frames (0.1f);
		Assert.True (pajaro == null);
		Assert.NotNull (GameObject.Find ("textopuntos(Clone)"));
		Assert.Equal ("10", control.Textopuntos.text);
		Assert.Equal ("3", control.textotiempo.text);

		Frames (0.3f);
		// About 0.4 s after Iniciar the clock reads 2. At about 2.3 s, tiempotiempo shows and then
		// hides again before the game-over checks.
		Assert.Equal ("2", control.textotiempo.text);
		Frames (1.8f);
		Assert.True (control.tiempotiempo.activeInHierarchy);
		Frames (0.2f);
		Assert.False (control.tiempotiempo.activeInHierarchy);
		FinDePartida (control, "MaximaBird", "LEADERBOARD_ID_PLACEHOLDER", 10, "splashbird", 1.2f);
	}

	[Fact]
	public void ElBonusDaCuatroSegundosYUnPajaroQueEscapaQuitaUno () {
		Frames (2f);
		// Before Iniciar the clock reads its default of 45. The "Puntos3" bonus raises it to 48
		// and adds no points.
		Assert.Equal ("45", control.textotiempo.text);
		control.Iniciar ();
		GameObject bonus = Objeto ("bonus");
		Poner<pajaro> (bonus).Mensaje = "Puntos3";
		Frames (0.02f);
		Contacto (bonus, enemigo);
		Frames (0.1f);
		Assert.Equal ("48", control.textotiempo.text);
		Assert.Equal ("0", control.Textopuntos.text);

		Poner<pajaro> (Objeto ("escapa"));
		Frames (10.2f);
		// With a bird left uncaught, 10.2 s later the clock is expected to read 37, eleven below
		// 48.
		Assert.Equal ("37", control.textotiempo.text);
	}
}
