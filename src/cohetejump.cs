using UnityEngine;

/// <summary>
/// Tells the orbit controller about a hit when the rocket touches an Enemigo-tagged object.
/// </summary>
public class cohetejump : MonoBehaviour {

	public GameObject Controlador;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Enemigo")
		{
			Controlador.GetComponent<controladorspacejump> ().SendMessage ("Choque");
		}
	}
}
