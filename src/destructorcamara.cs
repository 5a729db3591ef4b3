/*
 * Destroys everything entering its trigger, first telling the controlador's controladorarkanoid of
 * a lost "bala" ball or "food" extra ball.
 */
using UnityEngine;

public class destructorcamara : MonoBehaviour {

	private GameObject control;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Looked up by name every frame, so the reference is current when a trigger fires.
		control = GameObject.Find ("controlador");

	}

	void OnTriggerEnter(Collider other){

		if (other.tag == "bala") {

			control.GetComponent<controladorarkanoid>().SendMessage ("BolaPerdida");

			Destroy (other.gameObject);

		}else if(other.tag == "food"){

			control.GetComponent<controladorarkanoid>().SendMessage ("BolaPerdidaExtra");

			Destroy (other.gameObject);

		}else {
		
			Destroy (other.gameObject);
		
		}

	}

}
