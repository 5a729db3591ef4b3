/*
 * When a trigger tagged bala enters, sends bolatocada to controladorbowling on the assigned
 * controlador and destroys the bala object.
 */
using UnityEngine;

public class colisionbola : MonoBehaviour {
	public GameObject controlador;
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "bala"){
			controlador.GetComponent<controladorbowling>().SendMessage("bolatocada");
			Destroy(other.gameObject);
		}
	}
}
