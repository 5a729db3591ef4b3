/*
 * Tests dragon spawning and combat. Spawns wait for Iniciar, dragons walk toward the knight from
 * either side, and they are gone after the second sword hit. A dragon that arrives attacks, which
 * ends the round. Foot contacts with coloured tags give a bonus and end a jump. The constructor
 * adds an object named "jugador" and a dragon prefab.
 */
using UnityEngine;
using Xunit;

public class KnightdragonTests : Escena {
	private readonly controladorknightdragon control;
	private readonly GameObject prefab;

	public KnightdragonTests () {
		control = Controlador<controladorknightdragon> ();
		Objeto ("jugador");
		prefab = Objeto ("dragon", true);
		Poner<dragon> (prefab);
	}

	[Fact]
	public void LosDragonesVanAlCaballeroMuerenADosGolpesYAtacan () {
		spawnk spawn = Poner<spawnk> (Objeto ("spawn"));
		spawn.control = control.gameObject;
		spawn.monster = prefab;
		spawn.intervalo1 = spawn.intervalo2 = 1;
		spawn.transform.position = new Vector3 (10, 0, 0);
		Frames (1.5f);
		// With both spawn intervals at 1, 1.5 seconds without Iniciar produce no dragon.
		Assert.Null (GameObject.Find ("dragon(Clone)"));
		control.Iniciar ();
		Frames (0.02f);
		GameObject primero = GameObject.Find ("dragon(Clone)");
		Frames (1f);
		// Starting at x 10, one second of walking leaves the dragon near x 7.6.
		Assert.InRange (primero.transform.position.x, 7.5f, 7.7f);
		GameObject espada = Objeto ("espada");
		espada.tag = "bala";
		Contacto (primero, espada);
		Frames (0.02f);
		Assert.NotNull (GameObject.Find ("sangreimpacto(Clone)"));
		// The first hit only shows a blood effect; the second hit destroys the dragon and scores
		// 1.
		Assert.False (primero == null);
		Contacto (primero, espada);
		Frames (0.02f);
		Assert.NotNull (GameObject.Find ("explosionsangre(Clone)"));
		Assert.True (primero == null);
		Assert.Equal ("1", control.Textopuntos.text);

		GameObject pies = Objeto ("pies");
		Poner<colisionk> (pies);
		GameObject bonus = Objeto ("bonus");
		bonus.tag = "azul";
		GameObject suelo = Objeto ("suelo");
		suelo.tag = "rosa";
		control.saltando = true;
		Contacto (pies, bonus);
		Contacto (pies, suelo);
		Frames (0.02f);
		Assert.False (control.saltando);
		Assert.True (bonus == null);
		// The azul bonus is removed and adds 5, taking the score from 1 to 6, and landing on rosa
		// clears saltando.
		Assert.Equal ("6", control.Textopuntos.text);

		Frames (3.5f);
		GameObject segundo = GameObject.Find ("dragon(Clone)");
		Assert.True (segundo.transform.position.x < 2.5f);
		Assert.True (segundo.GetComponent<Animator> ().GetBool ("dragonataque"));
		// The attack records one death and a best score of 6.
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (6, PlayerPrefs.GetInt ("MaximaKnight"));
	}

	[Fact]
	public void UnDragonALaIzquierdaSeGiraYCamina () {
		GameObject dragon = Instantiate (prefab, new Vector3 (-10, 0, 0));
		Frames (1f);
		// Spawned left of the knight, the dragon turns 180 degrees around y and walks right by
		// about 2.4 units in one second.
		Assert.Equal (180f, dragon.transform.rotation.eulerAngles.y, 1);
		Assert.InRange (dragon.transform.position.x, -7.7f, -7.5f);
	}

	private static GameObject Instantiate (GameObject original, Vector3 posicion) {
		return Object.Instantiate (original, posicion, Quaternion.identity);
	}
}
