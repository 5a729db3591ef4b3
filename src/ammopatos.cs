using UnityEngine;

/// <summary>
/// Ammo box that a shot duck may drop, collected by shooting it: it tells the controller through
/// RecogerBalas and removes both the bullet and itself.
/// </summary>
public class ammopatos : MonoBehaviour {

	private GameObject control;

	// Made from a prefab, so the controller is found by name instead of set by the scene.
	void Start () {
		control = GameObject.Find("controlador");
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "bala") {
			control.GetComponent<controladorpatos>().SendMessage("RecogerBalas");
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
	}
}
