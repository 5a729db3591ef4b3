using UnityEngine;

/// <summary>
/// Falling point of the colour game: falls at velocidad, and controladorcolor sends it back to its
/// start after each score, stops it at the crash and changes its speed.
/// </summary>
public class puntocolor : MonoBehaviour {
	public float velocidad = 1f;
	private Vector3 posicionInicial;

	// Use this for initialization
	void Start () {
		posicionInicial = transform.position;
	}

	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, -velocidad, 0);
	}

	private void Reiniciar(){
		transform.position = posicionInicial;
		GetComponent<Rigidbody> ().isKinematic = false;
	}
	private void Kinematico(){
		GetComponent<Rigidbody> ().isKinematic = true;
	}
	private void SubirVelocidad(){
		velocidad = velocidad + 1;
	}
	private void BajarVelocidad(){
		velocidad = velocidad - 1;
	}
}
