using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the top-down zombie game: the start button, a point per zombie killed, the ammo pickups and
/// the end of the run at a zombie's attack.
/// </summary>
public class controladortopdownzombie : MonoBehaviour {
	public bool Iniciado;
	private float tiempoover;
	private int puntuacion;
	private int puntuacionMaxima;
	private int muertesicasdesbloqueo;
	private int balas;
	public Text Textopuntos;
	public Text textobalas;

	// Update is called once per frame
	void Update () {
		Textopuntos.text = puntuacion.ToString ();
		textobalas.text = balas.ToString ();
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
	/// The tiempoover guard makes only the first attack end the run.
	/// </summary>
	private void Choque(){
		if (tiempoover == 0) {
			tiempoover = Time.timeSinceLevelLoad;
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaZombies");
			if (puntuacion > puntuacionMaxima) {
				PlayerPrefs.SetInt ("MaximaZombies", puntuacion);
			}
		}
	}

	private void Ammo(){
		balas = balas + 7;
	}
}
