/*
 * Shows a menu button as Bueno or Malo and, when pressed, either forwards mensaje to
 * controladormenu or shows FalloMensaje. With puntuacion false, the test compares the saved
 * MuertesTotales count with vecesjugado. With puntuacion true, it compares the saved score under
 * the key marcador with puntos.
 */
using UnityEngine;
using UnityEngine.UI;

public class botonjuego : MonoBehaviour {
	public int puntos = 1500;
	public int vecesjugado = 15;
	private int conseguidas;
	public Sprite Bueno;
	public Sprite Malo;
	public bool puntuacion;
	public string marcador;
	private int puntosmaximos;
	public GameObject FalloMensaje;
	public string mensaje;
	public GameObject controlador;
	
	void Start () {
		conseguidas = PlayerPrefs.GetInt("MuertesTotales");
		puntosmaximos = PlayerPrefs.GetInt(marcador);
	}
	
	/// <summary>
	/// Both saved values are reread every frame, so CargarEscena acts on the latest values. For
	/// example, with vecesjugado 15, a count of 15 unlocks the button and 14 does not.
	/// </summary>
	void Update () {
		conseguidas = PlayerPrefs.GetInt("MuertesTotales");
		puntosmaximos = PlayerPrefs.GetInt(marcador);
		if(puntuacion == false){
			
			if(conseguidas >= vecesjugado){
				GetComponent<Image>().sprite = Bueno;
			}else if(conseguidas < vecesjugado){
				GetComponent<Image>().sprite = Malo;
			}
		}else if(puntuacion == true){
			if(puntosmaximos >= puntos){
				GetComponent<Image>().sprite = Bueno;
			}else if(puntosmaximos < puntos){
				GetComponent<Image>().sprite = Malo;
			}
		}
	}
	
	public void CargarEscena(){
		if(puntuacion == false){
			if(conseguidas >= vecesjugado){
				controlador.GetComponent<controladormenu>().SendMessage(mensaje);
			}else if(conseguidas < vecesjugado){
				FalloMensaje.SetActive(true);
			}
		}else if(puntuacion == true){
			if(puntosmaximos >= puntos){
				controlador.GetComponent<controladormenu>().SendMessage(mensaje);
			}else if(puntosmaximos < puntos){
				FalloMensaje.SetActive(true);
			}
		}
	}
}
