/*
 * Runs a block of invaders whose members are this object's children. Each frame it reads the start
 * flag from the object named "controlador" and the mute setting. When nine or fewer children
 * remain, it sends "FilaRota" once to the spawnjefe component and stores the time. After intervalo
 * seconds it spawns nine new marcianos at the punto positions and clears that time. While the game
 * is started and at least thirteen children remain, it fires an enemy bullet from a random punto
 * every intervalodisparo seconds.
 */
using UnityEngine;

public class bloqueinvaders : MonoBehaviour {

	public GameObject marciano;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto4;
	public GameObject punto5;
	public GameObject punto6;
	public GameObject punto7;
	public GameObject punto8;
	public GameObject punto9;
	public float intervalo = 5f;
	/// <summary>
	/// Zero means no report is pending. Otherwise it holds the level time when "FilaRota" was sent,
	/// and the respawn is timed from it.
	/// </summary>
	private float tiempoinforme;
	public float intervalodisparo = 3f;
	public GameObject balaenemigo;
	/// <summary>
	/// Level time of the last shot. It starts at zero, so the first shot can come as soon as
	/// intervalodisparo seconds of level time have passed and the other conditions hold.
	/// </summary>
	private float tiempodisparado;
	public AudioClip SonidoDisparo;
	public AudioClip SonidoCrear;
	/// <summary>
	/// Zero means sounds play; any other value silences the shoot and spawn sounds.
	/// </summary>
	private int mute;
	public GameObject SpawnJefe;
	private bool iniciado;
	private GameObject control;
	
	// Use this for initialization
	void Start () 
	{
		mute = PlayerPrefs.GetInt ("Mute");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The lookup by name runs every frame, so the scene needs an object named "controlador"
		// that carries controladorinvaders.
		control = GameObject.Find ("controlador");
		iniciado = control.GetComponent<controladorinvaders> ().Iniciado;
		mute = PlayerPrefs.GetInt ("Mute");
		//para avisar a el comprobador que cada vez que quede una fila rota.
		if (transform.childCount <= 9 && tiempoinforme == 0f)
		{
			// The tiempoinforme == 0f guard sends the report only once per thinning. For example,
			// with intervalo 5, if the count drops to 9 at level time 12.4, the message is sent
			// once and the respawn follows at 17.4.
			SpawnJefe.GetComponent<spawnjefe> ().SendMessage ("FilaRota");
			tiempoinforme = Time.timeSinceLevelLoad;
		}
		if (Time.timeSinceLevelLoad >= tiempoinforme + intervalo && tiempoinforme != 0f)
		{
			Instanciar();
			// Resetting to zero re-arms the report. Instanciar has just added nine children, so
			// the count is above nine again before the next check.
			tiempoinforme = 0f;
		}
		// Shooting stops once fewer than thirteen children remain. Bullets come from the fixed
		// punto positions, not from surviving invaders.
		if (Time.timeSinceLevelLoad >= tiempodisparado + intervalodisparo && iniciado == true && transform.childCount >= 13)
		{
			Disparar ();
			tiempodisparado = Time.timeSinceLevelLoad;
		}
	}
	void Disparar()
	{
		if (iniciado == true)
		{
			if (mute == 0)
			{
				// The same AudioSource on this object also plays the spawn sound.
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (SonidoDisparo);
			}

		// With int arguments Random.Range excludes the upper bound, so values run 0 to 17: two for
		// each punto.
		int MarcianoQueDispara = Random.Range (0,18);
		// Each punto owns two of the eighteen values, so each of the nine is picked with chance
		// 1/9. For example, 7 fires from punto4.
		if (MarcianoQueDispara == 0 || MarcianoQueDispara == 1)
		{
			Instantiate (this.balaenemigo,punto1.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 2 || MarcianoQueDispara == 3)
		{
			Instantiate (this.balaenemigo,punto2.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 4 || MarcianoQueDispara == 5)
		{
			Instantiate (this.balaenemigo,punto3.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 6 || MarcianoQueDispara == 7)
		{
			Instantiate (this.balaenemigo,punto4.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 8 || MarcianoQueDispara == 9)
		{
			Instantiate (this.balaenemigo,punto5.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 10 || MarcianoQueDispara == 11)
		{
			Instantiate (this.balaenemigo,punto6.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 12 || MarcianoQueDispara == 13)
		{
			Instantiate (this.balaenemigo,punto7.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 14 || MarcianoQueDispara == 15)
		{
			Instantiate (this.balaenemigo,punto8.transform.position,this.balaenemigo.transform.rotation);
		}
		else if (MarcianoQueDispara == 16 || MarcianoQueDispara == 17)
		{
			Instantiate (this.balaenemigo,punto9.transform.position,this.balaenemigo.transform.rotation);
		}
		}
	}
	void Instanciar ()
	{
		if (mute == 0)
		{
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().PlayOneShot (SonidoCrear);
		}

		// With worldPositionStays true, each invader keeps its punto position. Parenting is what
		// makes the new invaders count in transform.childCount during Update.
		GameObject marciano1 = Instantiate (marciano, punto1.transform.position, marciano.transform.rotation);
		marciano1.transform.SetParent (gameObject.transform, true);
		GameObject marciano2 = Instantiate (marciano, punto2.transform.position, marciano.transform.rotation);
		marciano2.transform.SetParent (gameObject.transform, true);
		GameObject marciano3 = Instantiate (marciano, punto3.transform.position, marciano.transform.rotation);
		marciano3.transform.SetParent (gameObject.transform, true);
		GameObject marciano4 = Instantiate (marciano, punto4.transform.position, marciano.transform.rotation);
		marciano4.transform.SetParent (gameObject.transform, true);
		GameObject marciano5 = Instantiate (marciano, punto5.transform.position, marciano.transform.rotation);
		marciano5.transform.SetParent (gameObject.transform, true);
		GameObject marciano6 = Instantiate (marciano, punto6.transform.position, marciano.transform.rotation);
		marciano6.transform.SetParent (gameObject.transform, true);
		GameObject marciano7 = Instantiate (marciano, punto7.transform.position, marciano.transform.rotation);
		marciano7.transform.SetParent (gameObject.transform, true);
		GameObject marciano8 = Instantiate (marciano, punto8.transform.position, marciano.transform.rotation);
		marciano8.transform.SetParent (gameObject.transform, true);
		GameObject marciano9 = Instantiate (marciano, punto9.transform.position, marciano.transform.rotation);
		marciano9.transform.SetParent (gameObject.transform, true);
	}
}
