using UnityEngine;

public class colisiongiro : MonoBehaviour {
	public GameObject controlador;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Player contact reports a crash; anything else that enters is destroyed.
	/// </summary>
	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "jugador")
		{
			controlador.GetComponent<controladorgiroscopio>().SendMessage("Choque");
		}
		else{
			Destroy(other.gameObject);
		}
	}
}
