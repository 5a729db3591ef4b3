using UnityEngine;

/// <summary>
/// Sets the Rigidbody velocity every frame, overriding physics forces on the y axis and the other
/// two axes.
/// </summary>
public class velocidadpropia : MonoBehaviour {

	public float velocidad = 5f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody>().velocity = new Vector3(0, velocidad, 0);
	}
}
