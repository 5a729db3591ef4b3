/*
 * Moves the object down along its local axis at velocidad units per second.
 */
using UnityEngine;

public class cuadradoballmatch : MonoBehaviour {
	public float velocidad = 3f;
	
	void Start () {
		
	}
	
	void Update () {
		transform.Translate(Vector3.down * Time.deltaTime * velocidad);
	}
}
