/*
 * Runs a column-jumping round in landscape at triple game speed. The player makes a short or long
 * jump, lands on a column, scores a point and may jump again. Columns spawn in rising steps as the
 * player passes x marks, and a Choque message ends the round. tiempoover holds the crash time (0
 * while alive) and is public, so destructorgeometry reads it together with Iniciado. Mute, best
 * score and total deaths persist in PlayerPrefs, and scores go to the Social leaderboard and
 * achievements.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class controladorgeometry : MonoBehaviour {
	public GameObject jugador;
	public GameObject spriteJugador;
	/// <summary>
	/// Velocities applied by Corto and Largo; a jump sets both x and y, replacing any current
	/// motion.
	/// </summary>
	public float Cortoy;
	public float Cortox;
	public float Largox=3;
	public float Largoy;
	public bool Iniciado;
	public float tiempoover;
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
	private int muertesicasdesbloqueo;
	/// <summary>
	/// True from a jump until ColisionSuelo; blocks a second jump in mid-air.
	/// </summary>
	public bool saltando;
	public Sprite Caramuerto;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	private Vector3 posijugador;
	private Vector3 posispawn;
	public Text texto1;
	public Text texto2;

	// Use this for initialization
	void Start () {
		// The game runs at 3x; Despausar restores 3, while a crash and the game-over screen drop
		// it to 1.
		Time.timeScale = 3;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate ((bool success) => {
			});
		}

		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaGeometry");
		// Crossing posijugador.x spawns a column at posispawn, then both move 18 units on and the
		// spawn rises 6. Crossing x=10 places a column at (43.5, 12), and crossing x=28 places one
		// at (61.5, 18).
		posijugador = new Vector3 (10, 0, 0);
		posispawn = new Vector3 (43.5f, 12, 0);
	}			
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaGeometry");
		if (Textopuntos.gameObject.activeInHierarchy) {
			Textopuntos.text = puntuacion.ToString ();
			texto1.text=puntuacionMaxima.ToString ();
		}
		if (puntosover.gameObject.activeInHierarchy) {
			puntosover.text = puntuacion.ToString ();
			texto2.text=puntuacionMaxima.ToString ();
		}
		mute = PlayerPrefs.GetInt ("Mute");
		// The 1.9 s is scaled time, but Choque has already set timeScale to 1, so the wait is 1.9
		// real seconds.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.9f && tiempoover != 0 && menuover.activeInHierarchy == false) {

			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");
			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			Time.timeScale = 1;

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaGeometry");
			// Only a strictly higher score is reported and saved.
			if (puntuacion > puntuacionMaxima) {
				Social.ReportScore (puntuacion, "LEADERBOARD_GEOMETRY_ID", (bool success) => {
				});
				PlayerPrefs.SetInt ("MaximaGeometry", puntuacion);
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
		if (jugador.transform.position.x >= posijugador.x) {

			SpawnColumna ();
			posijugador.x = posijugador.x + 18;
			posispawn.x = posispawn.x + 18;
			posispawn.y = posispawn.y + 6;
		}

		if (Social.localUser.authenticated)
		{
			// With 1-point steps, progress is reported on every frame the score is 50 to 59 or 300
			// to 319.
			if (puntuacion >= 50 && puntuacion < 60) {
				Social.ReportProgress("ACHIEVEMENT_GEOMETRY_50_ID", 100, (bool success) => {
				});
			}
			else if(puntuacion >= 300 && puntuacion < 320){
				Social.ReportProgress("ACHIEVEMENT_GEOMETRY_300_ID", 100, (bool success) => {
				});
			}
		}
	}

	private void Corto(){
		// One jump is allowed until landing, and each jump turns the sprite a further -90 degrees
		// about z.
		if (saltando == false && Iniciado == true && tiempoover == 0) {
			jugador.GetComponent<Rigidbody> ().velocity = new Vector3 (Cortox, Cortoy, 0);
			Quaternion rot = Quaternion.Euler (spriteJugador.transform.rotation.eulerAngles.x, spriteJugador.transform.rotation.eulerAngles.y, spriteJugador.transform.rotation.eulerAngles.z -90 );
			spriteJugador.transform.rotation = rot;
			saltando = true;
		}
	}
	private void Largo(){
		if (saltando == false && Iniciado == true && tiempoover == 0) {
			jugador.GetComponent<Rigidbody> ().velocity = new Vector3 (Largox, Largoy, 0);
			Quaternion rot = Quaternion.Euler (spriteJugador.transform.rotation.eulerAngles.x, spriteJugador.transform.rotation.eulerAngles.y, spriteJugador.transform.rotation.eulerAngles.z -90 );
			spriteJugador.transform.rotation = rot;
			saltando = true;
		}
	}
	public void Iniciar(){
		Iniciado =true;
	}

	private void Choque(){
		if (tiempoover == 0) {
			// Restoring normal speed makes the game-over delay run in real seconds. Disabling the
			// BoxCollider below stops further triggers from scoring or crashing.
			Time.timeScale=1;
			spriteJugador.GetComponent<SpriteRenderer>().sprite=Caramuerto;
			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Smuerte);
			}
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);
			jugador.GetComponent<BoxCollider> ().enabled = false;
			tiempoover = Time.timeSinceLevelLoad;
			Musica.GetComponent<AudioSource> ().Stop ();
		}
	}
	public void Reiniciar(){
		SceneManager.LoadScene ("geometryjump");
	}
	public void Menu(){
		SceneManager.LoadScene ("menu");
	}
	public void Pausar(){
		Time.timeScale = 0;
	}
	public void Despausar(){
		// Returns to the round's 3x speed, not 1.
		Time.timeScale = 3;
	}
	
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
		// Unlike the flappy version, a point also needs the round to be started, and each landing
		// is worth 1.
		if (tiempoover == 0 && Iniciado == true) {
			puntuacion = puntuacion + 1;
			if (mute == 0) {
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}
	/// <summary>
	/// Sent by colisiongeometry when the player touches a column. Zeroing velocity holds the player
	/// there, then it scores 1 and re-enables jumping.
	/// </summary>
	private void ColisionSuelo(){
		jugador.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		Puntos ();
		saltando = false;
	}
	private void SpawnColumna()
	{
		// azlar is 0 to 10: c1, c2 and c3 each match three values, and c4 matches 3 and 7, so c4
		// comes up 2 times in 11.
		int azlar = Random.Range (0, 11);
		if (azlar == 0 || azlar == 4 || azlar == 8) {
			Instantiate (c1, posispawn, c1.transform.rotation);
		}
		else if(azlar == 1 || azlar == 5 || azlar==9){
			Instantiate (c2, posispawn, c2.transform.rotation);
		}
		else if(azlar == 2 || azlar == 6 || azlar==10){
			Instantiate (c3, posispawn, c3.transform.rotation);
		}
		else if(azlar == 3 || azlar == 7 || azlar==11){
			Instantiate (c4, posispawn, c4.transform.rotation);
		}
	}
}
