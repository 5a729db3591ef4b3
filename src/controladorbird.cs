/*
 * Runs a timed round: after Iniciar, the countdown in segundos drops once per second, and reaching
 * zero ends the round through Choque. Other objects drive it by message. Puntos1 and Puntos2 add
 * points, Puntos3 adds time, Restarsegundos takes a second away, and Actuacion or Actuacion1 start
 * one pair of columns closing. Once tiempoover is nonzero, it blocks scoring and the countdown,
 * and 1.3 seconds later Update shows the game-over menu, saves the best score and shows an
 * interstitial ad. Text fields, music and mute follow PlayerPrefs each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class controladorbird : MonoBehaviour {

	public GameObject columnaarriba, columnaabajo, columnaarriba1, columnaabajo1;
	public bool Iniciado;
	/// <summary>
	/// Zero while the round is live; Choque sets it to the time of the crash, and every tiempoover
	/// == 0 check depends on that.
	/// </summary>
	private float tiempoover;
	private int mute;
	public GameObject Musica;
	private int puntuacion, puntuacionMaxima;
	public Text Textopuntos;
	public Text puntosover;
	public GameObject menuover;
	public GameObject pausaboton;
	public GameObject puntospuntos;
	public admobScript admob;

	public AudioClip Spunto, Smuerte, Sover, Sbonus, Sdisparo;
	private bool actuar;
	private bool actuar1;
	/// <summary>
	/// Each pair's start positions, plus the y targets of 4.1 and -4.1 where the closing columns
	/// stop.
	/// </summary>
	private Vector3 posicionIA, posicionIB, poCA, poCB;
	private Vector3 posicionIA1, posicionIB1, poCA1, poCB1;
	public float segundos=45f;
	private float tiemposegundos;
	public Text textotiempo;
	public GameObject tiempotiempo;
	private int muertesicasdesbloqueo;
	public Text texto1;
	public Text texto2;
	/// <summary>
	/// Time a pair reached its target; while nonzero, that pair stays still for 0.6 seconds before
	/// actuar is cleared.
	/// </summary>
	private float tiempo1;
	private float tiempo2;


	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.Landscape;
			
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool success) => {}); 
		} 

		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaBird");
		posicionIA = columnaarriba.transform.position;
		posicionIB = columnaabajo.transform.position;
		poCA = new Vector3 (columnaarriba.transform.position.x, 4.1f, 0);
		poCB = new Vector3 (columnaabajo.transform.position.x, -4.1f, 0);
		posicionIA1 = columnaarriba1.transform.position;
		posicionIB1 = columnaabajo1.transform.position;
		poCA1 = new Vector3 (columnaarriba1.transform.position.x, 4.1f, 0);
		poCB1 = new Vector3 (columnaabajo1.transform.position.x, -4.1f, 0);
	}
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaBird");

		// One step per second: with tiemposegundos at 10 and the clock at 11.02, segundos goes
		// from 45 to 44 and the mark moves to 11.02. The mark starts at 0, so the first step can
		// come right after Iniciar.
		if (Time.timeSinceLevelLoad >= tiemposegundos + 1 && Iniciado && tiempoover == 0) {
			segundos--;
			tiemposegundos = Time.timeSinceLevelLoad;
		}

		// The count is clamped at zero, and Choque makes tiempoover nonzero, so this fires only
		// once.
		if (segundos <= 0 && tiempoover == 0) {
			segundos = 0;
			Choque ();
		}

		if (Textopuntos.gameObject.activeInHierarchy) {
			Textopuntos.text = puntuacion.ToString ();
			texto1.text = puntuacionMaxima.ToString ();
		}
		if (textotiempo.gameObject.activeInHierarchy) {
			textotiempo.text = segundos.ToString ();
		}

		if (puntosover.gameObject.activeInHierarchy) {
			puntosover.text = puntuacion.ToString ();
			texto2.text = puntuacionMaxima.ToString ();
		}
			

		mute = PlayerPrefs.GetInt ("Mute");

		// Runs once, 1.3 seconds after Choque, because activating menuover stops it from
		// repeating. It raises the stored death count and, on a new best, reports and saves the
		// score.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover!=0 && menuover.activeInHierarchy==false) {

			if (mute == 0){
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaBird");

			if (puntuacion > puntuacionMaxima) {
				Social.ReportScore (puntuacion, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {}); 
				PlayerPrefs.SetInt ("MaximaBird", puntuacion);
			}
			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}

		// Music starts only during a started, live round, and it pauses whenever Mute is 1.
		if (mute == 0){
			if (Musica.GetComponent<AudioSource>().isPlaying == false && Iniciado && tiempoover == 0) {
				Musica.GetComponent<AudioSource> ().Play ();
			}
		}
		else if (mute == 1) {
			if (Musica.GetComponent<AudioSource> ().isPlaying == true) {
				Musica.GetComponent<AudioSource> ().Pause ();
			}
		}

		// The top column moves down and the bottom one up at 5 units per second until each passes
		// its target y, then each snaps back to its start; only the top one's arrival sets
		// tiempo1.
		if (actuar && tiempo1==0) {
			if (columnaarriba.transform.position.y > poCA.y) {
				columnaarriba.transform.Translate (Vector3.down * Time.deltaTime * 5);
			} else if (columnaarriba.transform.position.y <= poCA.y) {
				columnaarriba.transform.position = posicionIA;
				tiempo1 = Time.timeSinceLevelLoad;
			}

			if (columnaabajo.transform.position.y < poCB.y) {
				columnaabajo.transform.Translate (Vector3.up * Time.deltaTime * 5);
			} else if (columnaabajo.transform.position.y >= poCB.y) {
				columnaabajo.transform.position = posicionIB;
			}
		}

		if (actuar1 && tiempo2==0) {
			if (columnaarriba1.transform.position.y > poCA1.y) {
				columnaarriba1.transform.Translate (Vector3.down * Time.deltaTime * 5);
			} else if (columnaarriba1.transform.position.y <= poCA1.y) {
				columnaarriba1.transform.position = posicionIA1;
				tiempo2 = Time.timeSinceLevelLoad;
			}

			if (columnaabajo1.transform.position.y < poCB1.y) {
				columnaabajo1.transform.Translate (Vector3.up * Time.deltaTime * 5);
			} else if (columnaabajo1.transform.position.y >= poCB1.y) {
				columnaabajo1.transform.position = posicionIB1;
			}
		}


		// After 0.6 seconds, Actuacion can trigger the pair again.
		if(Time.timeSinceLevelLoad >= tiempo1 + 0.6f && tiempo1!=0){
			actuar = false;
			tiempo1 = 0;
		}

		if(Time.timeSinceLevelLoad >= tiempo2 + 0.6f && tiempo2!=0){
			actuar1 = false;
			tiempo2 = 0;
		}

		if (Social.localUser.authenticated) {

			// Reported on every frame while the score sits in a band, for example 2000 to 2199.
			if (puntuacion >= 2000 && puntuacion <2200 ) {
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) => {});
			} else if (puntuacion >= 3000 && puntuacion <3200) {
				Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => {});
			}
		}

	}

	public void Iniciar(){
		Iniciado = true;
	}

	/// <summary>
	/// Plays the crash sound and hides the score, timer and pause button; the menu itself waits for
	/// Update.
	/// </summary>
	void Choque(){

		if (mute == 0) {
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().PlayOneShot (Smuerte);
		}
		puntospuntos.SetActive (false);
		tiempotiempo.SetActive (false);
		pausaboton.SetActive (false);
		tiempoover = Time.timeSinceLevelLoad;

		Musica.GetComponent<AudioSource> ().Stop ();
	}



	public void Reiniciar(){
		SceneManager.LoadScene ("splashbird");
	}

	public void Menu(){
		SceneManager.LoadScene ("menu");
	}

	public void Pausar(){
		Time.timeScale = 0;
	}

	public void Despausar(){
		Time.timeScale = 1;
	}
		
		
	/// <summary>
	/// Flips Mute between 0 and 1; any other stored value is left as it is.
	/// </summary>
	void Mutear(){
		mute = PlayerPrefs.GetInt ("Mute");
		if (mute == 0) {
			mute = 1;
			PlayerPrefs.SetInt ("Mute", mute);
		} else if (mute == 1) {
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}

	void Puntos1(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 5;

			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}

	void Puntos2(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 10;

			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}

	void Puntos3(){
		if (tiempoover == 0) {
			segundos = segundos + 4;

			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}

	void Actuacion(){
		if (!actuar && Iniciado && tiempoover==0) {
			actuar = true;
		}
	}

	void Actuacion1(){
		if (!actuar1 && Iniciado && tiempoover==0) {
			actuar1 = true;
		}
	}

	void Restarsegundos(){
		segundos--;
	}
}
