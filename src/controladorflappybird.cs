/*
 * Runs a side-scrolling flying round. It pushes the player's rigidbody forward, and each time the
 * player crosses a fixed x mark it awards points or spawns one of five obstacle prefabs. A Choque
 * message ends the round. The crash time in tiempoover doubles as the alive flag (0 while playing)
 * and gates jumping, scoring, music and the delayed game-over screen. Mute, best score and death
 * count live in PlayerPrefs and are re-read in Update. Results go to the Social leaderboard and
 * achievements.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class controladorflappybird : MonoBehaviour {
	public GameObject jugador;
	public GameObject spritejugador;
	public float velociadSalto=5;
	public float velocidadX = 3;
	public bool Iniciado;
	/// <summary>
	/// Time.timeSinceLevelLoad at the crash; 0 means the round is still live, which is what every
	/// gameplay branch tests.
	/// </summary>
	private float tiempoover;
	/// <summary>
	/// Copy of PlayerPrefs "Mute": 0 plays sound, 1 silences it.
	/// </summary>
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
	public Sprite Alasarriba;
	public Sprite Alasabajo;
	public Sprite muerto;
	public GameObject parallax1;
	public GameObject parallax2;
	/// <summary>
	/// posiPuntos and posiJugador are the x marks the player must reach for the next score and the
	/// next spawn; posiSpawn is where that spawn appears.
	/// </summary>
	private Vector3 posiPuntos;
	private Vector3 posiJugador;
	private Vector3 posiSpawn;
	private int muertesicasdesbloqueo;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public Text texto1;
	public Text texto2;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.Portrait;
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool success) => {
			});
		}
	
		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaFlappybird");
		// The spawn point sits 12 units past the spawn mark: crossing x=5 places obstacles at
		// x=17, and both then advance by 6.
		posiSpawn = new Vector3 (17, 0, 0);
		posiPuntos = new Vector3 (6, 0, 0);
		posiJugador = new Vector3 (5, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {

		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaFlappybird");
	
		if (Textopuntos.gameObject.activeInHierarchy) {
			Textopuntos.text = puntuacion.ToString();
			texto1.text = puntuacionMaxima.ToString();
		}
		if (puntosover.gameObject.activeInHierarchy) {
			puntosover.text = puntuacion.ToString();
			texto2.text=puntuacionMaxima.ToString();
		}
		mute = PlayerPrefs.GetInt ("Mute"); 

		// The game-over screen waits 1.3 s after the crash; the menuover check lets this block run
		// only once per round.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && menuover.activeInHierarchy == false) {

			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaFlappybird");
			// Only a strictly higher score is reported and saved; a tie keeps the old record.
			if (puntuacion > puntuacionMaxima) {
				Social.ReportScore (puntuacion, "LEADERBOARD_FLAPPYBIRD_ID", (bool success) => {
				});
				PlayerPrefs.SetInt ("MaximaFlappybird", puntuacion);
			}
			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}
		if (mute == 0) {

			if (!Musica.GetComponent<AudioSource> ().isPlaying && Iniciado == true && tiempoover == 0) {
				Musica.GetComponent<AudioSource> ().Play ();
			}
		} 
		else if (mute == 1) {
			if (Musica.GetComponent<AudioSource> ().isPlaying) {
				Musica.GetComponent<AudioSource> ().Pause ();
			}
		}

		if (Iniciado == true && tiempoover == 0) {
			// Forward speed is forced every frame while the round runs; vertical speed is left to
			// gravity and Saltar.
			jugador.GetComponent<Rigidbody> ().velocity = new Vector3 (velocidadX, jugador.GetComponent<Rigidbody> ().velocity.y, 0);
		}
		// Each crossing scores once and moves the mark 6 units on, so marks at 6, 12 and 18 give
		// 10 points each.
		if (jugador.transform.position.x >= posiPuntos.x) {
			Puntos ();
			posiPuntos.x = posiPuntos.x + 6;
		}
		if (jugador.transform.position.x >= posiJugador.x) {
			SpawnColumnas ();
			posiJugador.x = posiJugador.x + 6;
			posiSpawn.x = posiSpawn.x + 6;
		}
		if (Social.localUser.authenticated)
		{
			// Progress is reported on every frame the score stays in the window; with 10-point
			// steps that is scores 100 to 140.
			if (puntuacion >= 100 && puntuacion < 150) {
				Social.ReportProgress("ACHIEVEMENT_FLAPPYBIRD_100_ID", 100, (bool success) => {
				});
			}
			else if(puntuacion >= 800 && puntuacion < 850){
				Social.ReportProgress("ACHIEVEMENT_FLAPPYBIRD_800_ID", 100, (bool success) => {
				});
			}
		}
	}

	private void Saltar(){
		if (tiempoover == 0) {
			spritejugador.GetComponent<SpriteRenderer> ().sprite = Alasabajo;
			// Only vertical velocity is replaced, so a jump keeps the current forward speed.
			jugador.GetComponent<Rigidbody> ().velocity = new Vector3 (jugador.GetComponent<Rigidbody> ().velocity.x, velociadSalto, 0);
		}
	}
	private void Nosaltar(){
		if (tiempoover == 0) {
			spritejugador.GetComponent<SpriteRenderer> ().sprite = Alasarriba;
		}
	}
	public void Iniciar(){
		Iniciado = true;
		jugador.GetComponent<Rigidbody> ().isKinematic = false;
		parallax1.GetComponent<fondo> ().SendMessage ("IniciarParallax");
	}
	/// <summary>
	/// Sent by sueloflappy through SendMessage; the tiempoover guard turns repeat hits into no-ops.
	/// Making the body kinematic freezes the player, and storing the crash time starts the 1.3 s
	/// countdown in Update.
	/// </summary>
	private void Choque(){
		if (tiempoover == 0) {
			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Smuerte);
			}
			spritejugador.GetComponent<SpriteRenderer> ().sprite = muerto;
			jugador.GetComponent<Rigidbody> ().isKinematic = true;
			parallax1.GetComponent<fondo> ().SendMessage ("parar");
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);

			tiempoover = Time.timeSinceLevelLoad;

			Musica.GetComponent<AudioSource> ().Stop ();
		}
	}
	public void Reiniciar(){
		SceneManager.LoadScene ("flappybird");
	}
	public void Menu(){
		SceneManager.LoadScene ("menu");
	}
	/// <summary>
	/// A zero timeScale also halts timeSinceLevelLoad, so the game-over countdown waits during a
	/// pause.
	/// </summary>
	public void Pausar(){
		Time.timeScale = 0;
	}
	public void Despausar(){
		Time.timeScale = 1;
	}

	/// <summary>
	/// Flips between 0 and 1; any other stored value is left unchanged.
	/// </summary>
	private void Mutear(){
		mute = PlayerPrefs.GetInt ("Mute");
		if (mute == 0) {
			mute = 1;
			PlayerPrefs.SetInt ("Mute",mute);
		} 
		else if (mute == 1) {
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}
	private void Puntos(){
		if (tiempoover == 0) {
			puntuacion = puntuacion + 10;
			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}

	private void SpawnColumnas()
	{
		// Integer Random.Range excludes its upper bound, so azlar is 0 to 13. c1 to c4 each match
		// three values, and c5 matches 4 and 9, about 2 in 14.
		int azlar = Random.Range (0, 14);
		if (azlar == 0 || azlar == 5 || azlar == 10) {
			Instantiate (c1, posiSpawn, c1.transform.rotation);
		}
		else if(azlar == 1|| azlar==6|| azlar == 11){
			Instantiate (c2, posiSpawn, c2.transform.rotation);
		}
		else if(azlar == 2|| azlar==7 || azlar == 12){
			Instantiate (c3, posiSpawn, c3.transform.rotation);
		}
		else if(azlar == 3 || azlar == 8|| azlar == 13){
			Instantiate (c4, posiSpawn, c4.transform.rotation);	
		}
		else if(azlar == 4 || azlar == 9|| azlar == 14){
			Instantiate (c5, posiSpawn, c5.transform.rotation);
		}
	}
}
