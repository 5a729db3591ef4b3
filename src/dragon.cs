/*
 * Enemy that turns to face jugador, walks toward it when more than 2.5 units away, and within 2.5
 * units plays its attack animation and sends Choque to controladorknightdragon on a cooldown. Two
 * bala hits kill it, sending Puntos and sometimes leaving a bonus. The controller, jugador and
 * Mute flag are looked up again every frame.
 */
using UnityEngine;

public class dragon : MonoBehaviour {
	public GameObject sangreimpacto;
	public GameObject explosionsangre;
	private GameObject controlador;
	private GameObject Jugador;
	private int mute;
	public AudioClip impacto;
	private float tiempoatacado;
	private int vidas=2;
	private Quaternion RotacionMonigote;
	public GameObject bonus;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		mute=PlayerPrefs.GetInt("Mute");
		controlador=GameObject.Find("controlador");
		Jugador=GameObject.Find("jugador");
		if(transform.position.x>Jugador.transform.position.x){
		// Facing rotation 0 when jugador is to the left; the other branch turns 180 degrees, so
		// Translate along local left always walks toward jugador.
		RotacionMonigote.eulerAngles= new Vector3(0,0,0);
		transform.rotation=RotacionMonigote;
		if(transform.position.x<Jugador.transform.position.x+2.5f){
		if(transform.position.x>=Jugador.transform.position.x-2.5f){		
		if(GetComponent<Animator>().GetBool("dragonataque")==false){
		GetComponent<Animator>().SetBool("dragonataque",true);
		}
			// Attack cooldown is 2 seconds from this side and 1.5 from the other; tiempoatacado
			// starts at zero.
			if(Time.timeSinceLevelLoad>=tiempoatacado+2){
				controlador.GetComponent<controladorknightdragon>().SendMessage("Choque");
				tiempoatacado=Time.timeSinceLevelLoad;
			}
		}
		}
		if(transform.position.x>Jugador.transform.position.x+2.5f){
		if(transform.position.x>=Jugador.transform.position.x-2.5f){		
		transform.Translate(Vector3.left * Time.deltaTime * 2.4f);
		if(GetComponent<Animator>().GetBool("dragonataque")==true){
		GetComponent<Animator>().SetBool("dragonataque",false);
		}
		}
		}



		}else if(transform.position.x<Jugador.transform.position.x){
		RotacionMonigote.eulerAngles= new Vector3(0,180,0);
		transform.rotation=RotacionMonigote;
		if(transform.position.x>Jugador.transform.position.x-2.5f){
		if(transform.position.x<=Jugador.transform.position.x+2.5f){		
			if(GetComponent<Animator>().GetBool("dragonataque")==false){
		GetComponent<Animator>().SetBool("dragonataque",true);
		}
			if(Time.timeSinceLevelLoad>=tiempoatacado+1.5f){
				controlador.GetComponent<controladorknightdragon>().SendMessage("Choque");
				tiempoatacado=Time.timeSinceLevelLoad;
			}
		}
		}
		if(transform.position.x<Jugador.transform.position.x-2.5f){
		if(transform.position.x<=Jugador.transform.position.x+2.5f){
		transform.Translate(Vector3.left * Time.deltaTime * 2.4f);
		if(GetComponent<Animator>().GetBool("dragonataque")==true){
		GetComponent<Animator>().SetBool("dragonataque",false);
		}
		}
		}

		}

	}

	void OnTriggerEnter(Collider other){
		if(other.tag=="bala"){
		// vidas starts at 2: the first bala leaves 1 and shows blood, the second reaches 0 and
		// kills it.
		vidas=vidas-1;
		if(vidas>0){
		Instantiate(sangreimpacto, transform.position,sangreimpacto.transform.rotation);
			if(mute==0){
			GetComponent<AudioSource>().loop=false;
			GetComponent<AudioSource>().PlayOneShot(impacto);
			}
		}else if(vidas<=0){
		Instantiate(explosionsangre, transform.position,explosionsangre.transform.rotation);
		controlador.GetComponent<controladorknightdragon>().SendMessage("Puntos");
		// Range(0,5) yields 0 to 4, so values 2 and 4 give a 2 in 5 bonus chance.
		int numero=Random.Range(0,5);
		if(numero==2 || numero==4){
		Instantiate(bonus, transform.position, bonus.transform.rotation);
		}
		Destroy(this.gameObject);
		}
		}
	}
}
