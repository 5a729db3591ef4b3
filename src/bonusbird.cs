using UnityEngine;

/// <summary>
/// Floats upward for 0.7 seconds after it appears, then destroys itself.
/// </summary>
public class bonusbird : MonoBehaviour {

	private float tiempocreado;

	// Use this for initialization
	void Start () {
		tiempocreado = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {

		if (Time.timeSinceLevelLoad >= tiempocreado + 0.7f) {

			Destroy (gameObject);
		}

		transform.Translate (Vector3.up * Time.deltaTime * 1.2f);
	}
}
