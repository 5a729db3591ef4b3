/*
 * Plays a snake round from a frozen start to game over. Iniciar lifts the time scale from 0 to 1,
 * the three point messages together give 6, and showing menuover triggers the end-of-round
 * records.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SnakeTests : Escena {
	[Fact]
	public void UnaPartidaAcabaCuandoSeMuestraElMenu () {
		controladorsnake control = Controlador<controladorsnake> ();
		Frames (0.1f);
		Assert.Equal (0f, Time.timeScale);
		control.Iniciar ();
		Assert.Equal (1f, Time.timeScale);
		control.SendMessage ("Puntos");
		control.SendMessage ("Puntos2");
		control.SendMessage ("Puntos3");
		Frames (0.1f);
		Assert.Equal ("6", control.Textopuntos.text);

		control.menuover.SetActive (true);
		Frames (0.5f);
		Assert.False (control.puntospuntos.activeInHierarchy);
		// Showing the menu alone hides the score and stores one death, a best of 6, the
		// leaderboard score and one interstitial.
		Assert.Equal (1, PlayerPrefs.GetInt ("MuertesTotales"));
		Assert.Equal (6, PlayerPrefs.GetInt ("MaximaSnake"));
		Assert.True (Informado ("LEADERBOARD_ID_SNAKE", 6));
		Assert.Equal (1, control.admob.interstitialsShown);
		// Reiniciar loads "GameScene".
		control.Reiniciar ();
		Assert.Equal ("GameScene", SceneManager.GetActiveScene ().name);
	}
}
