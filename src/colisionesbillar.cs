using UnityEngine;

public class colisionesbillar : MonoBehaviour {

	public GameObject controlador;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Scores when a column leaves the trigger, then activates that column, which must have a
	/// controlcolumna component.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(other.tag == "columna") {
			controlador.GetComponent<controladorwallball>().SendMessage("Puntos");
			other.GetComponent<controlcolumna>().SendMessage("activar");
		}
	}
}
