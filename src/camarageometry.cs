/*
 * Keeps the camera 3 units ahead of the player in x and follows the player's height upward only:
 * while the player is below the camera, the camera's y stays where it is.
 */
using UnityEngine;

public class camarageometry : MonoBehaviour {
	public GameObject jugador;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (this.transform.position.y <= jugador.transform.position.y) {
			Vector3 pos = new Vector3 (jugador.transform.position.x+3, jugador.transform.position.y, transform.position.z);
			transform.position = pos;
		} else if (this.transform.position.y > jugador.transform.position.y) {
			Vector3 pos = new Vector3 (jugador.transform.position.x+3, transform.position.y, transform.position.z);
			transform.position = pos;
		}
	}
}
