/*
 * Moves up at 8 units per second and removes itself 0.1 s after a collision or 3 s after it
 * spawns.
 */
using UnityEngine;

public class misil : MonoBehaviour {

	private float tiempochocado;

	private float tiempocreado;

	// Use this for initialization
	void Start () {

		tiempocreado = Time.timeSinceLevelLoad;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Time.timeSinceLevelLoad >= tiempochocado + 0.1f && tiempochocado != 0f){

			Destroy (this.gameObject);

		}else if(Time.timeSinceLevelLoad >= tiempocreado + 3f){

			Destroy (this.gameObject);

		}

		// Set every frame, so speed and direction are restored after any contact.
		GetComponent<Rigidbody> ().velocity = new Vector3 (0f, 8f, 0f);
	
	}

	void OnCollisionEnter(){

		tiempochocado = Time.timeSinceLevelLoad;

	}

}
