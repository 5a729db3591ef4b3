using UnityEngine;

public class camaraflappy : MonoBehaviour {
	public GameObject objetivo;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the target horizontally only, one unit ahead of it; height and depth stay fixed.
		Vector3 pos = new Vector3 (objetivo.transform.position.x +1, transform.position.y, transform.position.z);
		transform.position = pos;
	}
}
