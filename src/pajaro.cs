/*
 * Moves a bird along its local right axis at velocidad units per second. After 10 seconds alive,
 * it takes a second off controladorbird's countdown and destroys itself. Touching an object tagged
 * Enemigo sends the Mensaje string to the controller, spawns a points or seconds popup 0.5 lower
 * on z, and destroys the bird.
 */
using UnityEngine;

public class pajaro : MonoBehaviour {

	public float velocidad = 2;

	public bool Naceizquierda;

	private float tiempocreado;
	private GameObject control;
	public GameObject textopuntos,textoSegundos;
	public string Mensaje;
	public bool bonus;
	private Vector3 posicioninst;

	// Use this for initialization
	void Start () {

		tiempocreado = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {

		control = GameObject.Find ("controlador");
		
		if (Time.timeSinceLevelLoad >= tiempocreado + 10) {
			control.GetComponent<controladorbird> ().SendMessage ("Restarsegundos");
			Destroy (gameObject);
		}

		if (!Naceizquierda) {
			
			transform.Translate (Vector3.right * Time.deltaTime * velocidad);
		} else if (Naceizquierda) {

			transform.Translate (Vector3.right * Time.deltaTime * velocidad);
		}
	}

	void OnTriggerEnter(Collider other){

		if (other.tag == "Enemigo") {

			// Mensaje names the controller method to run, such as Puntos1, Puntos2 or Puntos3.
			control.GetComponent<controladorbird> ().SendMessage (Mensaje);
			posicioninst = new Vector3 (transform.position.x, 
				transform.position.y, 
				transform.position.z - 0.5f);
			
			if (bonus == false) {
				Instantiate(textopuntos,posicioninst,textopuntos.transform.rotation);
			}
			else if (bonus == true) {

				Instantiate(textoSegundos,posicioninst,textoSegundos.transform.rotation);
			}
			Destroy (gameObject);
		}
	}
}
