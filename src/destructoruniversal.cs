using UnityEngine;

public class destructoruniversal : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//si un objeto entra en el collider, se destruye el colisionado
	void OnTriggerEnter(Collider other)
	{
		// Any collider entering this trigger is destroyed, whatever its tag, so it removes both
		// dots and the player alike.
		Destroy (other.gameObject);
	}
}
