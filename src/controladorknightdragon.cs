using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the knight and dragon game: the start button, a point per dragon killed, the bonus a dragon
/// drops, the landing after a jump and the end of the run at a dragon's attack.
/// </summary>
public class controladorknightdragon : MonoBehaviour {
	public bool Iniciado;
	public bool saltando;
	private float tiempoover;
	private int puntuacion;
	private int puntuacionMaxima;
	private int muertesicasdesbloqueo;
	public Text Textopuntos;

	// Update is called once per frame
	void Update () {
		Textopuntos.text = puntuacion.ToString ();
	}

	public void Iniciar(){
		Iniciado = true;
	}

	private void Puntos(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;
		}
	}

	/// <summary>
	/// Worth 5, as controladorcolor's Bonus5.
	/// </summary>
	private void Bonus(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 5;
		}
	}

	// Back on the ground, the knight may jump again.
	private void suelitonomas(){
		saltando = false;
	}

	private void Choque(){
		if (tiempoover == 0) {
			tiempoover = Time.timeSinceLevelLoad;
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaKnight");
			if (puntuacion > puntuacionMaxima) {
				PlayerPrefs.SetInt ("MaximaKnight", puntuacion);
			}
		}
	}
}
