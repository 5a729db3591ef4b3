using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the wall-ball game: a point for each column the ball passes. camarawall stops following once
/// tiempoover is set.
/// </summary>
public class controladorwallball : MonoBehaviour {
	public float tiempoover;
	private int puntuacion;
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
}
