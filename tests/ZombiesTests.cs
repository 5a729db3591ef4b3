/*
 * Tests the top-down zombie game. Spawns wait for Iniciar, and zombies walk toward the player at
 * velocidad. A zombie is gone after three bullets, scoring one point. Ammo crates shot with a
 * bullet give rounds. A zombie that arrives attacks and ends the round only once.
 */
using UnityEngine;
using Xunit;

public class ZombiesTests : Escena {
	[Fact]
	public void LosZombisLleganTrasIniciarMuerenATirosYAtacan () {
		controladortopdownzombie control = Controlador<controladortopdownzombie> ();
		GameObject jugador = Objeto ("jugador");
		GameObject zombi = Objeto ("zombi", true);
		zombietop andar = Poner<zombietop> (zombi);
		andar.velocidad = 4;
		andar.hijo = Objeto ("hijo");
		andar.hijo.transform.SetParent (zombi.transform);
		spawnzombie spawn = Poner<spawnzombie> (Objeto ("spawn"));
		spawn.control = control.gameObject;
		spawn.zombie = zombi;
		spawn.intervalo1 = spawn.intervalo2 = 1;
		spawn.transform.position = new Vector3 (0, 0, 10);
		Frames (1.5f);
		Assert.Null (GameObject.Find ("zombi(Clone)"));

		control.Iniciar ();
		Frames (0.02f);
		GameObject primero = GameObject.Find ("zombi(Clone)");
		Frames (1f);
		// Starting at z 10 with speed 4, one second leaves the zombie near z 6.
		Assert.InRange (primero.transform.position.z, 5.8f, 6.1f);
		for (int tiro = 0; tiro < 3; tiro++) {
			GameObject bala = Objeto ("bala");
			bala.tag = "bala";
			Contacto (primero, bala);
		}
		Frames (0.02f);
		Assert.True (primero == null);
		Assert.Equal ("1", control.Textopuntos.text);

		GameObject municion = Objeto ("municion");
		Poner<ammozombies> (municion);
		GameObject disparo = Objeto ("disparo");
		disparo.tag = "bala";
		Frames (0.02f);
		Contacto (municion, disparo);
		Frames (0.02f);
		Assert.True (municion == null);
		Assert.True (disparo == null);
		// Shooting the crate removes both objects and sets the rounds shown to 7.
		Assert.Equal ("7", control.textobalas.text);

		Frames (2.6f);
		GameObject segundo = GameObject.Find ("zombi(Clone)");
		Assert.True (segundo.transform.position.z < 2.1f);
		Assert.True (segundo.GetComponent<zombietop> ().hijo.GetComponent<Animator> ().GetBool ("zombietop"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MaximaZombies"));
		Frames (2f);
		// Two more seconds still show one death, so the attack records the end only once.
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
	}
}
