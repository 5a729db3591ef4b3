/*
 * Moves an object upward at velocidad every frame and destroys it five seconds after Start. On a
 * trigger contact with a matching tag, it sends Puntos and destroys both objects. With a different
 * tag, it sends Choque and destroys only itself.
 */
using UnityEngine;

public class bolaballmatch : MonoBehaviour {
	public float velocidad = 10f;
	private float tiempocreado;
	
	private GameObject controlador;
	void Start () {
		tiempocreado = Time.timeSinceLevelLoad;
	}
	
	void Update () {
		controlador = GameObject.Find("controlador");
		if(Time.timeSinceLevelLoad >= tiempocreado + 5f){
			Destroy(gameObject);
		}
		GetComponent<Rigidbody>().velocity = new Vector3(0f, velocidad, 0);
	}
	
	void OnTriggerEnter(Collider other){
		if(tag == other.tag){
			controlador.GetComponent<controladorballmatch>().SendMessage("Puntos");
			Destroy(other.gameObject);
			Destroy(gameObject);
		} else if(tag != other.tag){
			controlador.GetComponent<controladorballmatch>().SendMessage("Choque");
			Destroy(gameObject);
		}
	}
}
