using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the bowling game: the launch velocity the ball takes, a point for each pin that falls, and
/// the end of the throw when the ball reaches the end of the lane.
/// </summary>
public class controladorbowling : MonoBehaviour {
	public Vector3 FuerzaLanzamiento;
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

	/// <summary>
	/// The ball reached the end of the lane: the throw ends once, as Choque does in the other games.
	/// </summary>
	private void bolatocada(){
		if (tiempoover == 0) {
			tiempoover = Time.timeSinceLevelLoad;
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaBowling");
			if (puntuacion > puntuacionMaxima) {
				PlayerPrefs.SetInt ("MaximaBowling", puntuacion);
			}
		}
	}
}
