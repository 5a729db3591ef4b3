using UnityEngine;

public class colisonescuberush : MonoBehaviour {
	public GameObject controlador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
	// The player hitting this triggers a crash; any other object is destroyed and scores points.
	if(other.tag=="jugador"){
	controlador.GetComponent<controladorladybug>().SendMessage("Choque"); 
	}else if(other.tag!="jugador"){
        Destroy(other.gameObject);
	controlador.GetComponent<controladorladybug>().SendMessage("Puntos"); 
	}

	}

}
