using UnityEngine;

/// <summary>
/// Wall-ball column: once the ball has passed it, it is handed to physics.
/// </summary>
public class controlcolumna : MonoBehaviour {

	private void activar(){
		GetComponent<Rigidbody> ().isKinematic = false;
	}
}
