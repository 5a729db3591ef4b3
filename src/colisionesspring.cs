/*
 * Turns this object's trigger contacts into messages for the controladorspringpong component on
 * the scene's "controlador" object. This object's own tag, "rosa" or "azul", decides which other
 * tags count. A matching A tag sends Bajar then Puntos, and a matching B tag sends Subir then
 * Puntos. Either tag of the other colour sends Choque. Leaving any trigger sends Cambio.
 */
using UnityEngine;

public class colisionesspring : MonoBehaviour {

	private GameObject Control;

	// Use this for initialization
	void Start () {

		// Found here too, so a trigger that fires before the first Update finds Control.
		Control = GameObject.Find ("controlador");

	}
	
	// Update is called once per frame
	void Update () {

		// Found again on every frame.
		Control = GameObject.Find ("controlador");

	}

	void OnTriggerEnter (Collider other){

		// These are two separate ifs, so any other tag on this object sends nothing on entry.
		if (tag == "rosa" ) {
			if (other.tag == "rosaA") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Bajar");
				Control.GetComponent<controladorspringpong> ().SendMessage ("Puntos");
			} else if (other.tag == "rosaB") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Subir");
				Control.GetComponent<controladorspringpong> ().SendMessage ("Puntos");
			} else if (other.tag == "azulA" || other.tag=="azulB") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Choque");
			}
		} 

		if (tag == "azul" ) {
			if (other.tag == "azulA") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Bajar");
				Control.GetComponent<controladorspringpong> ().SendMessage ("Puntos");
			} else if (other.tag == "azulB") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Subir");
				Control.GetComponent<controladorspringpong> ().SendMessage ("Puntos");
			} else if (other.tag == "rosaA" || other.tag=="rosaB") {
				Control.GetComponent<controladorspringpong> ().SendMessage ("Choque");
			}
		} 

	}
	/// <summary>
	/// Sent on every exit, whatever the other collider's tag.
	/// </summary>
	void OnTriggerExit(Collider other){

		Control.GetComponent<controladorspringpong> ().SendMessage ("Cambio");

	}

}
