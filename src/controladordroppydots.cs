using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class controladordroppydots : MonoBehaviour {

	//objeto del jugador
	public GameObject jugador;
	//variable de comprobación de iniciado
	public bool Iniciado;
	//atributos de tiempo de muerte y fin de la partida
	public float tiempoover;
	//velocidad de movimiento del jugador
	public float velocidad = 3f;
	//variable de comprobacion del estado de silenciado
	private int mute;
	//musica de fondo
	public GameObject Musica;
	//variable de puntuacion
	private int puntuacion;
	//variable de puntuacion maxima
	private int puntuacionMaxima;
	//texto que se muestra en  el juego
	public Text Textopuntos;
	//texto que se inbserta en el popup de game over
	public Text puntosover;
	//objeto del popup de game over
	public GameObject menuover;
	//objeto del boton de pausa
	public GameObject pausaboton;
	//objeto de los puntos
	public GameObject puntospuntos;
	//gestor de los anuncios de pantalla completa
	public admobScript admob;
	//sonido de recoger punto
	public AudioClip Spunto;
	//sonido de muerte
	public AudioClip Smuerte;
	//sonido de movimiento lateral
	public AudioClip Smovimiento;
	//sonido de game over
	public AudioClip Sover;
	//variable de muertes necesarias para desbloqueo
	private int muertesicasdesbloqueo;
	//variable de comprobacion de moviento a la derecha
	private bool derecha;
	//variable de comprobacion de moviento a la izquierda
	private bool izquierda;
	//objetos de cada tubo/punto
	public GameObject p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13;
	//texto que muestra el topscore
	public Text texto1;
	//texto que inserta en el popup de game over el topscore
	public Text texto2;


	// Use this for initialization
	//comprueba autenticacion, pone pantalla de juego en horizontal y restearua la velocidad del juego
	void Start () 
	{
        // Resets time scale because a scene reload after Pausar would otherwise start frozen at 0.
        Time.timeScale = 1;
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate (success => {});
		}
		// Mute and best score come from PlayerPrefs; a missing key reads as 0, so unmuted and a
		// best of 0.
		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaDroppy");
	}
	
	// Update is called once per frame
	//comprueba la puntuación y el mute para sonido de fondo, las puntuaciones máximas, game over, movimientos horizontales
	void Update () 
	{
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaDroppy");
		if (Textopuntos.gameObject.activeInHierarchy) 
		{
			Textopuntos.text = puntuacion.ToString ();
			texto1.text = puntuacionMaxima.ToString ();
		}
		if (puntosover.gameObject.activeInHierarchy) 
		{
			puntosover.text = puntuacion.ToString ();
			texto2.text = puntuacionMaxima.ToString ();
		}
		mute = PlayerPrefs.GetInt ("Mute");
		// Game over fires 1.3 s after Choque stamped tiempoover, e.g. a crash at 20.0 s opens the
		// menu at 21.3 s. The menuover check makes this block run once, since the menu stays
		// active afterwards.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && menuover.activeInHierarchy==false) 
		{
			if (mute == 0) 
			{
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot(Sover);
			}
			// The death counter is read, incremented and written back once per game over, so it
			// accumulates across sessions.
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaDroppy");
			// A new best is reported and saved only when strictly greater; a tie changes nothing.
			if (puntuacion > puntuacionMaxima) 
			{
				Social.ReportScore (puntuacion, "LEADERBOARD_ID_PLACEHOLDER", success => {});
				PlayerPrefs.SetInt ("MaximaDroppy", puntuacion);
			}
			menuover.SetActive (true);
			// The interstitial is requested in the same frame the menu appears.
			admob.ShowInterstitial ();
		}
		if (mute == 0) 
		{
			// Music only restarts while the game has begun and the player is alive; after a crash
			// tiempoover is non-zero, so Stop in Choque is not undone.
			if (Musica.GetComponent<AudioSource> ().isPlaying == false && Iniciado == true && tiempoover == 0) 
			{
				Musica.GetComponent<AudioSource> ().Play ();
			}
		}
		else if (mute == 1 && Musica.GetComponent<AudioSource>().isPlaying)
		{
			Musica.GetComponent<AudioSource>().Pause();
		}
		// Movement and wrapping run only between Iniciar and the crash.
		if (Iniciado == true && tiempoover == 0) 
		{
			if (derecha == true) 
			{
				jugador.transform.Translate (Vector3.right * Time.deltaTime * velocidad);
				// Tubes that pass x = 15.4 reappear at -13.2, giving an endless strip while moving
				// right. Every tube takes p13's y and z, so all tubes are assumed to share one
				// row.
				if (p13.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p13.transform.position = movetothis;
				}
				if (p12.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p12.transform.position = movetothis;
				}
				if (p11.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p11.transform.position = movetothis;
				}
				if (p10.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p10.transform.position = movetothis;
				}
				if (p9.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p9.transform.position = movetothis;
				}
				if (p8.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p8.transform.position = movetothis;
				}
				if (p7.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p7.transform.position = movetothis;
				}
				if (p6.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p6.transform.position = movetothis;
				}
				if (p5.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p5.transform.position = movetothis;
				}
				if (p4.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p4.transform.position = movetothis;
				}
				if (p3.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p3.transform.position = movetothis;
				}
				if (p2.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p2.transform.position = movetothis;
				}
				if (p1.transform.position.x >= 15.4f)
				{
					Vector3 movetothis = new Vector3(-13.2f,p13.transform.position.y,p13.transform.position.z);
					p1.transform.position = movetothis;
				}
			}
			else if (izquierda == true) 
			{
				jugador.transform.Translate (Vector3.left * Time.deltaTime * velocidad);
				// Mirror of the right-hand wrap: past -15.4 a tube reappears at 13.2, again on
				// p13's y and z.
				if (p13.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p13.transform.position = movetothis;
				}
				if (p12.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p12.transform.position = movetothis;
				}
				if (p11.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p11.transform.position = movetothis;
				}
				if (p10.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p10.transform.position = movetothis;
				}
				if (p9.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p9.transform.position = movetothis;
				}
				if (p8.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p8.transform.position = movetothis;
				}
				if (p7.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p7.transform.position = movetothis;
				}
				if (p6.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p6.transform.position = movetothis;
				}
				if (p5.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p5.transform.position = movetothis;
				}
				if (p4.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p4.transform.position = movetothis;
				}
				if (p3.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p3.transform.position = movetothis;
				}
				if (p2.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p2.transform.position = movetothis;
				}
				if (p1.transform.position.x <= -15.4f)
				{
					Vector3 movetothis = new Vector3(13.2f,p13.transform.position.y,p13.transform.position.z);
					p1.transform.position = movetothis;
				}
			}
		}
		//comprueba autenticacion, puntuacion actual y actualiza logros
		if (Social.localUser.authenticated) 
		{
			if (puntuacion >= 250 && puntuacion < 350) 
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0, success => {});
			} 
			else if (puntuacion >= 1000 && puntuacion < 1100) 
			{
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0, success => {});
			}
		}
	}
	//si derecha es falso, el movimiento a la izquierda es verdadero
	public void Izquierda()
	{
		// Only one direction can be held; pressing left while right is held is ignored until
		// DerechaNo clears it.
		if (derecha == false) 
		{
			izquierda = true;
		}
	}
	//si izquierda es falso, el movimiento a la derecha es verdadero
	public void Derecha()
	{
		if (izquierda == false) 
		{
			derecha = true;
		}
	}
	//si suelta izquierda, el movimiento queda falso
	public void IzquierdaNo()
	{
		izquierda = false;
	}
	//si suelta derecha, el movimiento queda falso
	public void DerechaNo()
	{
		derecha = false;
	}
	//iniciar el juego en caso de que se inicie por primera vez
	public void Iniciar()
	{
		Iniciado = true;
	}
	//llamada cuando se detecta una colision con un tubo y marca el momento del choque para finalizar el juego + colisión
	private void Choque()
	{
		if (tiempoover == 0) 
		{
			if (mute == 0) 
			{
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot(Smuerte);
			}
			// Dots and the pause button are hidden so the player cannot score or pause during the
			// 1.3 s before game over.
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);
			tiempoover = Time.timeSinceLevelLoad;
			Musica.GetComponent<AudioSource> ().Stop ();
		}
	}
	//recargar la escena del juego para jugar otra vez
	public void Reiniciar()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene ("droppydots");
	}
	//volver al menú principal
	public void Menu()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene ("menu");
	}
	//pausar el juego
	public void Pausar()
	{
		// Pausing freezes deltaTime movement and the droppypunto fall, but Update still runs, so
		// the UI keeps refreshing.
		Time.timeScale = 0;
	}
	//despausar el juego
	public void Despausar()
	{
		Time.timeScale = 1;
	}
	//comprueba el estado de mute y cambia en funcion del actual
	private void Mutear()
	{
		mute = PlayerPrefs.GetInt ("Mute");
		if (mute == 0) 
		{
			mute = 1;
			PlayerPrefs.SetInt("Mute", mute);
		}
		else if (mute == 1)
		{
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}
	//llamada cuando se detecta una colision con un punto y se aumenta en puntuacion si el juego sigue en ejecucion (estando vivo el jugador)
	private void Puntos()
	{
		if (tiempoover == 0) 
		{
			puntuacion = puntuacion + 12;
			if (mute == 0) 
			{
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot(Spunto);
			}
		}
	}
}
