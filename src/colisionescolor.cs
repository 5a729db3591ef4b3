/*
 * On each trigger entry, compares tags and messages the controladorcolor on control by name: a tag
 * mismatch sends Choque, while a match picks a scoring message from the other collider's child
 * count.
 */
using UnityEngine;

public class colisionescolor : MonoBehaviour {

	public GameObject control;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider other)
	{
		if (this.gameObject.tag == other.tag) {
			// Child counts 0 to 3 map to Puntos, Bonus5, Liebre and Tortuga; a matching collider
			// with four or more children sends nothing.
			if (other.transform.childCount == 0) {
				control.GetComponent<controladorcolor> ().SendMessage ("Puntos");
			} else if (other.transform.childCount == 1) {
				control.GetComponent<controladorcolor> ().SendMessage ("Bonus5");
			}
			else if (other.transform.childCount == 2) {
				control.GetComponent<controladorcolor> ().SendMessage ("Liebre");
			}
			else if (other.transform.childCount == 3) {
				control.GetComponent<controladorcolor> ().SendMessage ("Tortuga");
			}
		} else if (this.gameObject.tag != other.tag) {
			control.GetComponent<controladorcolor> ().SendMessage ("Choque");
		}
	}

}
