/*
 * Destroys any object that enters this trigger, whatever its tag.
 */
using UnityEngine;

public class destructorball : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		Destroy(other.gameObject);
	}
}
