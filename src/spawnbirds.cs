/*
 * Spawns one of four bird prefabs at this object's position every intervalo seconds, but only
 * while controladorbird's Iniciado is true.
 */
using UnityEngine;

public class spawnbirds : MonoBehaviour {

	public GameObject pajaro1, pajaro2, pajaro3, pajaro4;
	public GameObject control;
	private float tiempocreado;
	public float intervalo;
	private bool iniciado;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		iniciado = control.GetComponent<controladorbird> ().Iniciado;
		
		if (Time.timeSinceLevelLoad >= tiempocreado + intervalo && iniciado) {

			// Range(0, 12) gives 0 to 11, and each prefab owns three values that share a remainder
			// mod 4, so each is picked one time in four.
			int a = Random.Range (0, 12);

			if (a == 0 || a == 4 || a == 8) {
				Instantiate (pajaro1, transform.position, pajaro1.transform.rotation);
			} else if (a == 1 || a == 5 || a == 9) {
				Instantiate (pajaro2, transform.position, pajaro2.transform.rotation);
			} else if (a == 2 || a == 6 || a == 10) {
				Instantiate (pajaro3, transform.position, pajaro3.transform.rotation);
			} else if (a == 3 || a == 7 || a == 11) {
				Instantiate (pajaro4, transform.position, pajaro4.transform.rotation);
			}
			tiempocreado = Time.timeSinceLevelLoad;
		}
	}
}
