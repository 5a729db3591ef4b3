using UnityEngine;

/// <summary>
/// Lets the player drag this object while the pointer is held. cancela sends it back to where it
/// started and ignores the pointer until it is let go.
/// </summary>
public class DragMe : MonoBehaviour {
	private Vector3 posicionInicial;
	private bool cancelado;

	// Use this for initialization
	void Start () {
		posicionInicial = transform.position;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			if (cancelado == false) {
				Vector3 posicion = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				transform.position = new Vector3 (posicion.x, posicion.y, transform.position.z);
			}
		} else {
			cancelado = false;
		}
	}

	private void cancela(){
		transform.position = posicionInicial;
		cancelado = true;
	}
}
