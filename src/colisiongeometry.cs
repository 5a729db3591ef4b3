/*
 * When this object touches a "columna" trigger, it tells the geometry controller the player
 * landed. It then snaps the parent to 0.17 units left of that column's x, keeping the parent's
 * height and depth.
 */
using UnityEngine;

public class colisiongeometry : MonoBehaviour {
	public GameObject controlador;
	public GameObject padre;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnTriggerEnter (Collider other)
	{
		if(	other.tag == "columna")
		{
			controlador.GetComponent<controladorgeometry>().SendMessage("ColisionSuelo");
			Vector3 pos = new Vector3(other.transform.position.x-0.17f,padre.transform.position.y, padre.transform.position.z);
			padre.transform.position = pos;
		}
	}
}
