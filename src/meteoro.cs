/*
 * Controls one asteroid. Each frame it pushes the asteroid when it is slow, spins hijo, and wraps
 * it to the opposite edge. Each bala hit costs one vida. At zero it shows explosionnn, sends
 * MensajePuntos to controladorasteroids, may spawn pieces and destroys itself. Touching jugador
 * sends Choque.
 */
using UnityEngine;

public class meteoro : MonoBehaviour {			 
	public int vida = 3;
	public float velocidadGiro = 4f;
	public bool divisible;
	public string MensajePuntos;
	public GameObject Division1;
	public GameObject Division2;	
	public AudioClip AudioExplosion;
	private GameObject Control;
	private int mute;
	public GameObject hijo;
	public GameObject impacto;
	public GameObject explosionnn;
	
	void Start () {
		
	}
	
	void Update () {
		Control = GameObject.Find("controlador");
		mute = PlayerPrefs.GetInt("Mute");
		// Force is added along local y only while both the x and y velocity are below 1.
		if(GetComponent<Rigidbody>().velocity.x < 1){
			if(GetComponent<Rigidbody>().velocity.y < 1){
				GetComponent<Rigidbody>().AddRelativeForce(0f, 1f, 0f);
			}
		}
		
		hijo.transform.Rotate(Vector3.forward * Time.deltaTime * velocidadGiro);
		
		// Each wrap places the asteroid at 9.8 or 7, inside the 10 and 7.2 limits, so the opposite
		// wrap does not fire on the next frame. Zeroing the velocity lets the push above take over
		// again.
		if(transform.position.x >= 10f){
			Vector3 posicion = new Vector3(-9.8f, transform.position.y, transform.position.z);
			transform.position = posicion;
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		}
		else if(transform.position.x <= -10f){
			Vector3 posicion = new Vector3(9.8f, transform.position.y, transform.position.z);
			transform.position = posicion;
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		}
		else if(transform.position.y <= -7.2f){
			Vector3 posicion = new Vector3(transform.position.x, 7f, transform.position.z);
			transform.position = posicion;
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		}
		else if(transform.position.y >= 7.2f){
			Vector3 posicion = new Vector3(transform.position.x, -7f, transform.position.z);
			transform.position = posicion;
			GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "jugador"){
			Control.GetComponent<controladorasteroids>().SendMessage("Choque");
		}
		
		if(other.tag == "bala"){
			vida = vida - 1;
			Instantiate(impacto, other.transform.position, impacto.transform.rotation);
			Destroy(other.gameObject);
			if(vida <= 0){
			Instantiate(explosionnn, other.transform.position, explosionnn.transform.rotation);
			Control.GetComponent<controladorasteroids>().SendMessage(MensajePuntos);
				if(divisible){
					// Two coin flips choose the pieces. a=0,b=0 and a=1,b=1 spawn both; a=0,b=1
					// spawns only Division1; a=1,b=0 spawns only Division2.
					int a = Random.Range(0, 2);
					int b = Random.Range(0, 2);
						if(a == 0 || b == 1){
							Instantiate(Division1, transform.position, Division1.transform.rotation);
						}
						if(a == 1 || b == 0){
							Instantiate(Division2, transform.position, Division2.transform.rotation);
						}
				}
			Destroy(gameObject);
			}
		}
	}
}
