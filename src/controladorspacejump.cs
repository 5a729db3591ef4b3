/*
 * Controls the space-jump scene with the same structure as the invaders controller: score, best in
 * "MaximaSpacejump", a game over shown 1.3 seconds after the crash, and music that follows mute.
 * While started and not over, it turns giramiento and spins planeta, switching the planet's
 * direction and speed every five seconds. Subir and Bajar move nave between the posl and posc
 * markers, and each Bajar scores 3. Choque, which cohetejump sends when the rocket touches an
 * "Enemigo" collider, ends the run once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorspacejump : MonoBehaviour {

	public GameObject jugador;
	public GameObject giramiento;
	public GameObject planeta;
	public GameObject nave;
	public GameObject posc;
	public GameObject posl;
	public GameObject auraExterior;
	public bool Iniciado;
	private float tiempoover;
	private int mute;
	public GameObject Musica;
	private int puntuacion;
	private int puntuacionMaxima;
	public Text Textopuntos;
	public Text puntosover;
	public GameObject menuover;
	public GameObject pausaboton;
	public GameObject puntospuntos;
	public admobScript admob;
	public AudioClip Spunto;
	public AudioClip Smuerte;
	public AudioClip Smovimiento;
	public AudioClip Sover;
	/// <summary>
	/// Refreshed every frame from posc and posl, so moving those markers moves the rocket's two
	/// stops.
	/// </summary>
	private Vector3 PosicionCerca;
	private Vector3 PosicionLejos;
	public float velocidadGiramiento = 150f;
	private float tiempoplaneta;
	/// <summary>
	/// False spins the planet forward at 60; true spins it back at 30.
	/// </summary>
	private bool girarPlaneta;
	public float velocdiadPlaneta = 60f;
	public ParticleSystem Explosion;
	public ParticleSystem fuegocohete;
	private int muertesicasdesbloqueo;
	public GameObject Animar;
	public Text texto1;
	public Text texto2;
	// Use this for initialization
	void Start () 
	{
		// Time.timeScale carries across scene loads, so this undoes a Pausar made before Reiniciar
		// or Menu.
		Time.timeScale = 1f;
		Screen.orientation = ScreenOrientation.Portrait;
		if (!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate(success => {});
		}
		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaSpacejump");
		PosicionCerca = posc.transform.position;
		PosicionLejos = posl.transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaSpacejump");
		PosicionCerca = posc.transform.position;
		PosicionLejos = posl.transform.position;
		if (Textopuntos.gameObject.activeInHierarchy)
		{
			Textopuntos.text = puntuacion.ToString ();
			texto1.text = puntuacionMaxima.ToString();
		}
		if (puntosover.gameObject.activeInHierarchy)
		{
			puntosover.text = puntuacion.ToString ();
			texto2.text = puntuacionMaxima.ToString();
		}

		mute = PlayerPrefs.GetInt ("Mute");
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0f && menuover.activeInHierarchy == false)
		{
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Sover);
			}
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaSpacejump");
			if (puntuacion > puntuacionMaxima)
			{
				Social.ReportScore (puntuacion, "LEADERBOARD_ID_SPACEJUMP", success => {});
				PlayerPrefs.SetInt ("MaximaSpacejump", puntuacion);
			}
			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}

		if (mute == 0)
		{
			if (Musica.GetComponent<AudioSource>().isPlaying == false && Iniciado == true && tiempoover == 0f)
			{
				Musica.GetComponent<AudioSource>().Play ();
			}	
		}
		else if (mute == 1)
		{
			if (Musica.GetComponent<AudioSource>().isPlaying == true)
			{
				Musica.GetComponent<AudioSource>().Pause ();
			}		
		}
		//giramiento
		if (Iniciado == true && tiempoover == 0f)
		{
			// Rotates about negative z at velocidadGiramiento degrees per second. At 150, that is
			// 375 degrees over 2.5 seconds.
			giramiento.transform.Rotate (Vector3.back * Time.deltaTime * velocidadGiramiento);
			
			//giramiento de planetas
			if (girarPlaneta == false)
			{
				// The public speed is overwritten every frame, so only 60 and 30 take effect.
				velocdiadPlaneta = 60f;
				planeta.transform.Rotate (Vector3.forward * Time.deltaTime * velocdiadPlaneta);	
			}
			else if (girarPlaneta == true)
			{
				velocdiadPlaneta = 30f;
				planeta.transform.Rotate(Vector3.back * Time.deltaTime * velocdiadPlaneta);	
			}
			// tiempoplaneta starts at zero. If Iniciar comes at level time 12, the first started
			// frame already flips the direction, and later flips follow at about 17, 22 and so on.
			if (Time.timeSinceLevelLoad >= tiempoplaneta + 5f)
			{
				if (girarPlaneta == false)
				{
					girarPlaneta = true;
				}
				else if (girarPlaneta == true)
				{
					girarPlaneta = false;
				}	
				tiempoplaneta = Time.timeSinceLevelLoad;
			}
		}
		
		if (Social.localUser.authenticated)
		{
			if (puntuacion >= 20 && puntuacion < 30)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_SPACEJUMP_20", 100.0f, success => {});
			}
			else if(puntuacion >= 80 && puntuacion < 100)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_SPACEJUMP_80", 100.0f, success => {});
			}
		}
	}

	//movimiento cohete
	void Subir ()
	{
		if (Iniciado == true && tiempoover == 0f)
		{
			// Jumps straight to the far marker with no movement over time.
			nave.transform.position = PosicionLejos;
		}
	}
	void Bajar ()
	{
		if (Iniciado == true && tiempoover == 0f)
		{
			nave.transform.position = PosicionCerca;
			// Scoring happens on the return to the near marker, 3 points each time.
			this.Puntos();
		}
	}
//funciones del botn para introducir
	public void Iniciar ()
	{
			Iniciado = true;
			// The Animator must have a bool parameter named "iniciar". Choque sets it back to
			// false.
			Animar.GetComponent<Animator>().SetBool("iniciar", true);
	}	
	void Choque ()
	{
		// The guard makes the crash handling run only once per game.
		if (tiempoover == 0f)
		{
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Smuerte);
			}
			Animar.GetComponent<Animator>().SetBool("iniciar", false);
			fuegocohete.Stop ();
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);
			// Clearing the sprite hides the rocket while the explosion plays.
			jugador.GetComponent<SpriteRenderer>().sprite = null;
			Explosion.Play();
			tiempoover = Time.timeSinceLevelLoad;
			Musica.GetComponent<AudioSource>().Stop();
		}
	}
	//boton menu
	public void Reiniciar()
	{
		SceneManager.LoadScene("spacejump");
	}
	public void Menu()
	{
		SceneManager.LoadScene("menu");
	}
	//bontones pausar
	public void Pausar()
	{
		Time.timeScale = 0f;
	}
	
	public void Despausar()
	{
		Time.timeScale = 1f;
	}
	void Mutear ()
	{
		mute = PlayerPrefs.GetInt ("Mute");
		// Toggles between 0 and 1. Any other stored value is left unchanged.
		if (mute == 0)
		{
			mute = 1;
			PlayerPrefs.SetInt ("Mute", mute);
		}
		else if (mute ==1)
		{
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}
	//funciones de puntuacion
	void Puntos ()
	{
		// Ignored after game over.
		if (tiempoover == 0f)
		{
			puntuacion = puntuacion + 3;
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Spunto);
			}
		}
	}
}
