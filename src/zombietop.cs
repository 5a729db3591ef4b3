/*
 * Drives one zombie. Each frame it finds the objects named jugador and controlador, turns to face
 * the player, and walks forward at velocidad until it is within 2.1 units. There it switches on
 * the child's attack animation and sends Choque to the controller at most once every 1.5 seconds.
 * A bullet tagged bala is destroyed on contact, and at zero lives the zombie explodes, sends
 * Puntos and may drop a bonus.
 */
using UnityEngine;

public class zombietop : MonoBehaviour {

	private GameObject Jugador;
	private GameObject control;

	public float velocidad = 1f;
	private int vidas = 3;
	public GameObject sangre;
	public GameObject explosionMuerte;
	public GameObject hijo;
	public AudioClip Impacto;
	public AudioClip Muerte;
	private int mute;
	private float tiempoatacado;
	public GameObject bonus;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		mute = PlayerPrefs.GetInt("Mute");
		
		Jugador = GameObject.Find("jugador");
		control = GameObject.Find("controlador");

		Vector3 direccion = Jugador.transform.position - transform.position;
		Quaternion rotacion = Quaternion.LookRotation(direccion);
		transform.rotation = rotacion;

		if(Vector3.Distance(Jugador.transform.position, transform.position) < 2.1f) {
			if(!hijo.GetComponent<Animator>().GetBool("zombietop")) {
				hijo.GetComponent<Animator>().SetBool("zombietop", true);
			}

			if(Time.timeSinceLevelLoad >= tiempoatacado + 1.5f) {
				control.GetComponent<controladortopdownzombie>().SendMessage("Choque");
				tiempoatacado = Time.timeSinceLevelLoad;
			}
		}
		else if(Vector3.Distance(Jugador.transform.position, transform.position) >= 2.1f) {
			transform.Translate(Vector3.forward * Time.deltaTime * velocidad);
			if(hijo.GetComponent<Animator>().GetBool("zombietop")) {
				hijo.GetComponent<Animator>().SetBool("zombietop", false);
			}
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "bala") {
			// A bullet that hits while the zombie's x is above 8 is still destroyed but takes no
			// life.
			if(transform.position.x <= 8) {
				vidas = vidas - 1;
			}
			Destroy (other.gameObject);

			if(vidas <= 0) {
				Instantiate(explosionMuerte, transform.position, explosionMuerte.transform.rotation);
				control.GetComponent<controladortopdownzombie>().SendMessage("Puntos");

				int nbonus = Random.Range(0, 5);
				// nbonus runs from 0 to 4, so values 1 and 4 drop a bonus two times in five.
				if(nbonus == 1 || nbonus == 4) {
					Instantiate(bonus, transform.position, bonus.transform.rotation);
				}

				Destroy (gameObject);
			}
			else if(vidas > 0) {
				if(mute == 0) {
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().PlayOneShot(Impacto);
				}
				Instantiate(sangre, transform.position, sangre.transform.rotation);
			}
		}
	}
}
