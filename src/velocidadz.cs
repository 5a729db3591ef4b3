using UnityEngine;

/// <summary>
/// Sets the Rigidbody velocity every frame, so collisions and gravity cannot change its path on any
/// axis.
/// </summary>
public class velocidadz : MonoBehaviour {

	public float velocidad = 10f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, velocidad);
	}
}
