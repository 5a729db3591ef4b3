using UnityEngine;

public class sueloflappy : MonoBehaviour {
	private GameObject controlador;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The controller is looked up by name every frame, so a trigger before the first Update
		// finds it unset.
		controlador = GameObject.Find ("controlador");
	}

	private void OnTriggerEnter (Collider other)
	{
		// Only the player tag triggers a crash.
		if(	other.tag == "jugador")
		{
			controlador.GetComponent<controladorflappybird>().SendMessage("Choque");
		}
	}
}
