/*
 * Controls the invaders scene. It holds lives, score and the start flag that other scripts read.
 * Private methods such as the Puntos variants are reached by name through SendMessage, as invader
 * does. Choque takes a life, and on the last one it hides the player controls and records
 * tiempoover. Update waits 1.3 seconds after that, then counts the death in "MuertesTotales",
 * saves a new best to "MaximaInvaders" and the leaderboard, shows the game-over menu and an
 * interstitial ad. Update also redraws texts and life icons, keeps music in step with mute, fires
 * held-button bullets and reports score achievements.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorinvaders : MonoBehaviour {
	
	public GameObject jugador;
	/// <summary>
	/// Read every frame by bloqueinvaders and movimientobloque. Only Iniciar sets it.
	/// </summary>
	public bool Iniciado;
	/// <summary>
	/// Zero while playing. After the final hit it holds that hit's level time, and every tiempoover
	/// == 0f guard then ignores scoring, music restarts and further death handling.
	/// </summary>
	private float tiempoover;
	/// <summary>
	/// Starts at 3. Update maps it onto the icons v1 to v3.
	/// </summary>
	private int vidas = 3;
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
	public AudioClip SDisparo;
	public AudioClip Sover;
	public AudioClip Sgolpe;
	public GameObject bala;
	public GameObject disparador;
	private float tiempodisparado;
	private bool disparando;
	private int muertesicasdesbloqueo;
	public GameObject v1;
	public GameObject v2;
	public GameObject v3;
	public ParticleSystem ExplosionJugador;
	public GameObject Spritejugador;
	public GameObject joystick;
	public GameObject botonDisparar;
	public Text texto1;
	public Text texto2;
	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// The sign-in result is ignored by the empty callback, and the game continues either way.
		if (!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate(success => {});
		}

		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaInvaders");
	}
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaInvaders");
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
		// The menuover check makes this block run once, because the block itself activates the
		// menu. For example, after a final hit at 40.0 it runs on the first frame at or after
		// 41.3.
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
			
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaInvaders");
			// The best score is reread just before comparing, and the leaderboard is told only
			// about a new record.
			if (puntuacion > puntuacionMaxima)
			{
				Social.ReportScore (puntuacion, "LEADERBOARD_ID_INVADERS", success => {});
				PlayerPrefs.SetInt ("MaximaInvaders", puntuacion);
			}
			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}

		if (mute == 0)
		{
			// The tiempoover check keeps the music that Choque stopped from restarting.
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

		//disparando
		if (disparando == true && Time.timeSinceLevelLoad >= tiempodisparado + 0.25f)
		{
			// The 0.25 second gap allows at most four bullets per second while disparando stays
			// true between Disparar and PararDisparar.
			Instantiate (bala, disparador.transform.position, bala.transform.rotation);
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (SDisparo);
			}
			tiempodisparado = Time.timeSinceLevelLoad;
		}

		//vidas
		if (vidas >= 3)
		{
			// The >= 3 and <= 0 branches also cover values outside 0 to 3. Choque keeps
			// decrementing after death, and the icons stay hidden.
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (true);
		}
		else if (vidas == 2)
		{
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (false);
		}
		if (vidas == 1)
		{
			v1.SetActive (true);
			v2.SetActive (false);
			v3.SetActive (false);
		}
		if (vidas <= 0)
		{
			v1.SetActive (false);
			v2.SetActive (false);
			v3.SetActive (false);
		}
		
		if (Social.localUser.authenticated)
		{
			// Progress is reported on every frame the score stays inside one of these windows.
			if (puntuacion >= 500 && puntuacion < 600)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_INVADERS_500", 100.0f, success => {});
			}
			else if(puntuacion >= 1500 && puntuacion < 1800)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_INVADERS_1500", 100.0f, success => {});
			}
		}
	}
	void Disparar ()
	{
		disparando = true;
	}
	void PararDisparar ()
	{
		disparando = false;
	}
	//funciones del botn para introducir
	public void Iniciar ()
	{
			Iniciado = true;
	}	
	void Choque ()
	{
		// The life is taken even after game over; only the sound and death handling are guarded.
		vidas = vidas - 1;
		ExplosionJugador.Play ();
		if (mute == 0 && tiempoover == 0f)
		{
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().PlayOneShot (Sgolpe);
		}
		if (vidas <= 0 && tiempoover == 0f)
		{
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Smuerte);
			}
			botonDisparar.SetActive (false);
			disparando = false;
			joystick.SetActive (false);
			Spritejugador.SetActive (false);
			ExplosionJugador.Play ();
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);
			// Turning off the player's BoxCollider stops further trigger hits from reaching the
			// player.
			jugador.GetComponent<BoxCollider> ().enabled = false;
			// Setting this starts the 1.3 second countdown in Update and blocks later scoring.
			tiempoover = Time.timeSinceLevelLoad;
			Musica.GetComponent<AudioSource>().Stop();
		}
	}
	//boton menu
	public void Reiniciar()
	{
		SceneManager.LoadScene("spaceinvaders");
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
		// Points count only before game over. Puntos3, Puntos5, Puntos8 and Puntosjefe work the
		// same way with 3, 5, 8 and 50, and each invader's Mensaje picks which one runs.
		if (tiempoover == 0f)
		{
			puntuacion = puntuacion + 1;
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Spunto);
			}
		}
	}
	void Puntos3 ()
	{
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
	void Puntos5 ()
	{
		if (tiempoover == 0f)
		{
			puntuacion = puntuacion + 5;
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Spunto);
			}
		}
	}
	void Puntos8 ()
	{
		if (tiempoover == 0f)
		{
			puntuacion = puntuacion + 8;
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Spunto);
			}
		}
	}
	void Puntosjefe ()
	{
		if (tiempoover == 0f)
		{
			puntuacion = puntuacion + 50;
			if (mute == 0)
			{
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot (Spunto);
			}
		}
	}
}
