/*
 * When pinchos is set, this object follows objetivo's height. Once the round starts, it gets a new
 * random forward speed about every 1.2 s and is stopped on game over. Whether or not pinchos is
 * set, touching the player sends Choque to the controller.
 */
using UnityEngine;

public class destructorgeometry : MonoBehaviour {
	public GameObject controlador;
	public GameObject objetivo;
	private float velocidad=2;
	public bool pinchos;
	private float tiempovelocidad;
	private bool iniciado;
	private float tiempoover;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (pinchos == true) {
			iniciado = controlador.GetComponent<controladorgeometry> ().Iniciado;
				if (iniciado == false) {
						// Until the round starts this keeps pushing the first change forward, so
						// the first new speed comes 1.5 + 1.2 = 2.7 s after Iniciado turns true.
						tiempovelocidad = Time.timeSinceLevelLoad + 1.5f;
						iniciado = true;
				}
			tiempoover = controlador.GetComponent<controladorgeometry> ().tiempoover;
			Vector3 pos = new Vector3 (transform.position.x, objetivo.transform.position.y, transform.position.z);
			transform.position = pos;
				if (iniciado == true && tiempoover == 0 && Time.timeSinceLevelLoad >= tiempovelocidad + 1.2f) {
					velocidad = Random.Range (2.1f, 4.5f);
					GetComponent<Rigidbody> ().velocity = new Vector3 (velocidad, 0, 0);
					tiempovelocidad = Time.timeSinceLevelLoad;
				}
				if (tiempoover != 0) {
					GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
				}
		}
	}
	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "jugador")
		{
			controlador.GetComponent<controladorgeometry>().SendMessage("Choque");
		}
	}
}
