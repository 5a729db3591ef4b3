using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the cube-rush game: a point for each object the trigger destroys, and the end of the run
/// when it reaches the player.
/// </summary>
public class controladorladybug : MonoBehaviour {
	private float tiempoover;
	private int puntuacion;
	private int puntuacionMaxima;
	private int muertesicasdesbloqueo;
	public Text Textopuntos;

	// Update is called once per frame
	void Update () {
		Textopuntos.text = puntuacion.ToString ();
	}

	private void Puntos(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;
		}
	}

	private void Choque(){
		if (tiempoover == 0) {
			tiempoover = Time.timeSinceLevelLoad;
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaLadybug");
			if (puntuacion > puntuacionMaxima) {
				PlayerPrefs.SetInt ("MaximaLadybug", puntuacion);
			}
		}
	}
}
