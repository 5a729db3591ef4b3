using UnityEngine;

/// <summary>
/// Ammo pickup that is collected by shooting it: it tells the controller through Ammo and removes
/// both the bullet and itself.
/// </summary>
public class ammozombies : MonoBehaviour {

	private GameObject control;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame, so a controller named "controlador" must exist before a bullet
		// arrives.
		control = GameObject.Find("controlador");
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "bala") {
			control.GetComponent<controladortopdownzombie>().SendMessage("Ammo");
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
	}
}
