/*
 * Sends a Puntos message to controladorbowling once, on the first frame this object's height drops
 * below 1.4.
 */
using UnityEngine;

public class bolo : MonoBehaviour {
	private GameObject controlador;
	private bool puntos;
	
	void Start () {
		
	}
	
	void Update () {
		controlador = GameObject.Find("controlador");
		if(puntos == false){
			if(transform.position.y < 1.4){
				controlador.GetComponent<controladorbowling>().SendMessage("Puntos");
				puntos = true;
			}
		}
	}
}
