/*
 * Runs one round of the spring pong scene. After Iniciar sets Iniciado, Update moves the player 4
 * units per second, up or down as Subir and Bajar choose. Private handlers that can be reached by
 * name through SendMessage score points, end the round, recolor the balls and the player, and
 * shift the platforms. Choque stamps the death time in tiempoover. 1.3 seconds later, Update shows
 * the game-over menu, saves the best score and shows an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorspringpong : MonoBehaviour {

	public GameObject jugador;
	public bool Iniciado;

	private bool subir = true;

	/// <summary>
	/// Zero while the round is live. Choque sets it to the death time, which stops scoring and
	/// music and starts the game-over countdown in Update.
	/// </summary>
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

	public GameObject PlatArriba;
	public GameObject PlatAbajo;
	public GameObject bolaa1;
	public GameObject bolaa2;
	public GameObject bolab1;
	public GameObject bolab2;
	private Color32 Rosa;
	private Color32 Azul;
	public GameObject spritejugador;

	private int muertesicasdesbloqueo;
	public Text texto1;
	public Text texto2;

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.Portrait;
		// Time.timeScale is global and survives scene loads, so a restart made while paused would
		// otherwise begin frozen at 0.
		Time.timeScale = 1f;

		if(!Social.localUser.authenticated) {
			Social.localUser.Authenticate(success => {});
		}

		mute = PlayerPrefs.GetInt("Mute");

		puntuacionMaxima = PlayerPrefs.GetInt("MaximaSpring");

		Rosa.r = 255;
		Rosa.g = 64;
		Rosa.b = 255;
		Rosa.a = 255;

		Azul.r = 0;
		Azul.g = 139;
		Azul.b = 255;
		Azul.a = 255;
	}
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt("MaximaSpring");

		if(Textopuntos.gameObject.activeInHierarchy) {
			Textopuntos.text = puntuacion.ToString();
			texto1.text = puntuacionMaxima.ToString();
		}
		if(puntosover.gameObject.activeInHierarchy) {
			puntosover.text = puntuacion.ToString();
			texto2.text = puntuacionMaxima.ToString();
		}
		mute = PlayerPrefs.GetInt("Mute");

		// Runs once per death: it fires 1.3 seconds after Choque, and activating menuover makes
		// the last condition false on later frames. For example, a death at 20.0 seconds opens the
		// menu at 21.3.
		if(Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && !menuover.activeInHierarchy) {
			if(mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot(Sover);
			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt("MaximaSpring");
			// Only a strictly higher score is saved and reported, so a tie leaves the stored
			// maximum alone.
			if(puntuacion > puntuacionMaxima) {
				Social.ReportScore(puntuacion, "LEADERBOARD_ID_PLACEHOLDER", success => {});
				PlayerPrefs.SetInt("MaximaSpring", puntuacion);
			}
			menuover.SetActive(true);

			admob.ShowInterstitial();
		}
		if(mute == 0) {
			if(!Musica.GetComponent<AudioSource>().isPlaying && Iniciado && tiempoover == 0) {
				Musica.GetComponent<AudioSource>().Play();
			}
		}
		else if(mute == 1) {
			if(Musica.GetComponent<AudioSource>().isPlaying) { 
				Musica.GetComponent<AudioSource>().Pause();
			}
		}
		if(Iniciado) {
			if(subir) {
				jugador.transform.Translate(Vector3.up * Time.deltaTime * 4f);
			}
			else if(!subir) {
				jugador.transform.Translate(Vector3.down * Time.deltaTime * 4f);
			}
		}

		if(Social.localUser.authenticated) {
			// Score rises in steps of 10 through Puntos, so the report repeats every frame while
			// the score sits in a band, for example from 500 through 590.
			if(puntuacion >= 500 && puntuacion < 600) {
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0, success => {});
			}
			else if(puntuacion >= 1500 && puntuacion < 1800) {
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0, success => {});
			}
		}
	}

	void Arriba() {
		// Toggles the upper platform's x between 0 and -1, and any other x leaves it unchanged.
		// Abajo does the same for the lower platform.
		if(PlatArriba.transform.position.x == 0) {
			Vector3 posicionarriba = new Vector3(-1f, PlatArriba.transform.position.y, PlatArriba.transform.position.z);
			PlatArriba.transform.position = posicionarriba;
		}
		else if(PlatArriba.transform.position.x == -1) {
			Vector3 posicionarriba = new Vector3(0f, PlatArriba.transform.position.y, PlatArriba.transform.position.z);
			PlatArriba.transform.position = posicionarriba;
		}
	}

	void Abajo() {
		if(PlatAbajo.transform.position.x == 0) {
			Vector3 posicionabajo = new Vector3(-1f, PlatAbajo.transform.position.y, PlatAbajo.transform.position.z);
			PlatAbajo.transform.position = posicionabajo;
		}
		else if(PlatAbajo.transform.position.x == -1) {
			Vector3 posicionabajo = new Vector3(0f, PlatAbajo.transform.position.y, PlatAbajo.transform.position.z);
			PlatAbajo.transform.position = posicionabajo;
		}
	}

	public void Iniciar() {
		Iniciado = true;
	}

	/// <summary>
	/// Ends the round. It hides the score and the pause button, disables the player's sphere
	/// collider so no further hits register, and records the time that the 1.3-second delay in
	/// Update counts from.
	/// </summary>
	void Choque() {
		if(mute == 0) {
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().PlayOneShot(Smuerte);
		}
		puntospuntos.SetActive(false);
		pausaboton.SetActive(false);
		jugador.GetComponent<SphereCollider>().enabled = false;
		tiempoover = Time.timeSinceLevelLoad;

		Musica.GetComponent<AudioSource>().Stop();
	}

	public void Reiniciar () {
		SceneManager.LoadScene("springpong");
	}

	public void Menu () {
		SceneManager.LoadScene("menu");
	}

	public void Pausar () {
		Time.timeScale = 0f;
	}

	public void Despausar () {
		Time.timeScale = 1f;
	}

	void Mutear () {
		// Flips the stored flag between 0 (sound on) and 1 (muted) and saves it. Any other stored
		// value is left as it is.
		mute = PlayerPrefs.GetInt("Mute");
		if(mute == 0) {
			mute = 1;
			PlayerPrefs.SetInt("Mute", mute);
		}
		else if(mute == 1) {
			mute = 0;
			PlayerPrefs.SetInt("Mute", mute);
		}
	}

	void Puntos() {
		// Hits after a death add nothing, so the final score is fixed at the moment of Choque.
		if(tiempoover == 0) {
			puntuacion = puntuacion + 10;
			if(mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot(Spunto);
			}
		}
	}

	void Cambio() {
		// Integer Random.Range excludes its upper bound, so nbolaa and nbolab take 0, 1 or 2, and
		// nplat takes 0 to 4.
		int nbolaa = Random.Range(0, 3);
		int nbolab = Random.Range(0, 3);
		int nplat = Random.Range(0, 5);

		// A roll of 0 or 2 gives this arrangement and 1 gives the swapped one. Either way, each
		// pair holds one blue and one pink ball with matching tags.
		if(nbolaa == 0 || nbolaa == 2) {
			bolaa1.GetComponent<SpriteRenderer>().color = Azul;
			bolaa2.GetComponent<SpriteRenderer>().color = Rosa;
			bolaa1.tag = "azulA";
			bolaa2.tag = "rosaA";
		}
		else if(nbolaa == 1 || nbolaa == 3) {
			bolaa1.GetComponent<SpriteRenderer>().color = Rosa;
			bolaa2.GetComponent<SpriteRenderer>().color = Azul;
			bolaa1.tag = "rosaA";
			bolaa2.tag = "azulA";
		}

		if(nbolab == 0 || nbolab == 2) {
			bolab1.GetComponent<SpriteRenderer>().color = Rosa;
			bolab2.GetComponent<SpriteRenderer>().color = Azul;
			bolab1.tag = "rosaB";
			bolab2.tag = "azulB";
		}
		else if(nbolab == 1 || nbolab == 3) {
			bolab1.GetComponent<SpriteRenderer>().color = Azul;
			bolab2.GetComponent<SpriteRenderer>().color = Rosa;
			bolab1.tag = "azulB";
			bolab2.tag = "rosaB";
		}

		// Values 1 and 3 make the player blue, while 0, 2 and 4 make it pink, so pink comes up
		// three times in five.
		if(nplat == 1 || nplat == 3 || nplat == 5) {
			spritejugador.GetComponent<SpriteRenderer>().color = Azul;
			jugador.tag = "azul";
		}
		if(nplat == 2 || nplat == 4 || nplat == 0) {
			spritejugador.GetComponent<SpriteRenderer>().color = Rosa;
			jugador.tag = "rosa";
		}
	}

	void Bajar() {
		subir = false;
	}


	void Subir() {
		subir = true;
	}
}
