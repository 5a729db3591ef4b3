using UnityEngine;

/// <summary>
/// Follows the target at a fixed x and z offset while keeping its own height, and freezes once the
/// wallball game records a crash time.
/// </summary>
public class camarawall : MonoBehaviour {

	public GameObject objetivo;
	public GameObject controlador;
	private float tiempoover;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		tiempoover = controlador.GetComponent<controladorwallball>().tiempoover;
		if(tiempoover == 0) {
			// For example, a target at (10, y, 5) puts the camera at (2.9, y, 3.2).
			Vector3 posicioncamara = new Vector3(objetivo.transform.position.x - 7.1f, transform.position.y, objetivo.transform.position.z - 1.8f);
			transform.position = posicioncamara;
		}
	}
}
