using UnityEngine;

public class colisionk : MonoBehaviour {
	public GameObject controlador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		// Tagged "rosa" triggers suelitonomas; "azul" grants Bonus and is destroyed so it counts
		// once.
		if(other.tag=="rosa"){
		controlador.GetComponent<controladorknightdragon>().SendMessage("suelitonomas");
		}else if(other.tag=="azul"){
			controlador.GetComponent<controladorknightdragon>().SendMessage("Bonus");
		Destroy(other.gameObject);
		}
	}
}
