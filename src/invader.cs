/*
 * Gives an invader hit points: 1, or 8 when jefe is set. Each "bala" trigger destroys that bullet
 * and takes one point. At zero, it sends Mensaje to controladorinvaders to pick the scoring
 * method, spawns particulas and destroys itself. A jefe also fires Balaenemigo every 0.6 seconds.
 */
using UnityEngine;

public class invader : MonoBehaviour {

	private int vida = 1;
	private GameObject control;
	public string Mensaje;
	public bool jefe;
	public GameObject Balaenemigo;
	private float tiempoCreado;
	public AudioClip sonidoMuertejefe;
	private int mute;
	public GameObject particulas;

	// Use this for initialization
	void Start () 
	{
		if (jefe == true)
		{
			vida = 8;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// OnTriggerEnter uses this reference, so it depends on Update having run at least once.
		control = GameObject.Find ("controlador");
		mute = PlayerPrefs.GetInt ("Mute");
		if (jefe == true && Time.timeSinceLevelLoad >= tiempoCreado + 0.6f)
		{
			Instantiate (Balaenemigo, transform.position, Balaenemigo.transform.rotation);
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (sonidoMuertejefe);
			}
			tiempoCreado = Time.timeSinceLevelLoad;
		}
	}
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "bala")
		{
			Destroy (other.gameObject);
			vida = vida - 1;
			if (vida <= 0)
			{
				// Mensaje must name a controller method such as "Puntos3". SendMessage's default
				// options report an error when there is no receiver.
				control.GetComponent<controladorinvaders> ().SendMessage (Mensaje);
				Instantiate (particulas, transform.position, particulas.transform.rotation);
				Destroy (gameObject);
			}
		}
	}
}
