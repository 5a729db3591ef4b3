/*
 * Runs a shooting round with six lives shown as six icons. Scoring handlers add 1, 3 or 5 points,
 * Disparar and DejarDisparar switch automatic fire, and each Choque costs a life; at zero it
 * disables the player and stamps tiempoover. Update then opens the game-over menu once, 1.3 s
 * later, storing the best score under "MaximaASt" and raising the death count; while tiempoover
 * stays 0, scoring and music run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class controladorasteroids : MonoBehaviour {

	public GameObject jugador;

	public bool Iniciado;

	/// <summary>
	/// Lives, also the number of icons shown; Choque ends the round when this reaches 0.
	/// </summary>
	private int vidas = 6;

	private float tiempoover;

	private int mute;

	public GameObject Musica;

	private int puntuacion = 0;
	private int puntuacionMaxima;

	public Text Textopuntos;
	public Text puntosover;

	public GameObject menuover;

	public GameObject pausaboton;

	public GameObject puntospuntos;

    public admobScript admob;

	public AudioClip Spunto;
	public AudioClip Smuerte;
	public AudioClip Sdisparo;
	public AudioClip Sover;

	public GameObject Bala;

	/// <summary>
	/// Time of the last bullet; starting at 0 lets the first shot leave once 0.3 s of the level
	/// have passed.
	/// </summary>
	private float tiempoDisparado;

	private bool disparando;

	public GameObject disparador;

	public GameObject spritejuador;

	public GameObject v1;
	public GameObject v2;
	public GameObject v3;
	public GameObject v4;
	public GameObject v5;
	public GameObject v6;

	public GameObject joy1;
	public GameObject joy2;

	private int muertesicasdesbloqueo;

	public GameObject impacto;

	public GameObject explosssion;

	public Text texto1;

	public Text texto2;
	

	  // Use this for initialization
	void Start () {

		Screen.orientation = ScreenOrientation.Landscape;

		// Pausar's scale of 0 outlives a scene load, so it is restored here.
		Time.timeScale = 1f;

		if (!Social.localUser.authenticated)

		{

			Social.localUser.Authenticate((bool success) => {});

		}

		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaASt");

	}
	
	// Update is called once per frame
	void Update () {

		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaASt");

		if(Textopuntos.gameObject.activeInHierarchy == true){

			Textopuntos.text = puntuacion.ToString();
			texto1.text = puntuacionMaxima.ToString ();

		}

		if(puntosover.gameObject.activeInHierarchy == true){

			puntosover.text = puntuacion.ToString();
			texto2.text = puntuacionMaxima.ToString ();

		}
		
		mute = PlayerPrefs.GetInt ("Mute");
		
		// 1.3 s after Choque stamps tiempoover; activating menuover stops repeats.
		if(Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0f && menuover.activeInHierarchy != true){
			
			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
				
			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");

			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;

			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);
			
			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaASt");
			
			if (puntuacion > puntuacionMaxima) {

				Social.ReportScore(puntuacion,"LEADERBOARD_ID_ASTEROIDS", (bool success) => {});
				PlayerPrefs.SetInt ("MaximaASt", puntuacion);
				
			}
			
			menuover.SetActive (true);
			admob.ShowInterstitial();

			
		}
		
		if (mute == 0) {
			
			if (Musica.GetComponent<AudioSource> ().isPlaying != true && Iniciado == true && tiempoover == 0) {
				
				Musica.GetComponent<AudioSource> ().Play ();
				
			}
			
		}else if(mute == 1 && Musica.GetComponent<AudioSource> ().isPlaying == true){
			
			Musica.GetComponent<AudioSource> ().Pause ();
			
		}

		// Fires every 0.3 s while held, and at once if the last bullet is older than that.
		// Example: last bullet at 4.0 s, press at 5.0 s gives bullets at 5.0, 5.3 and 5.6. The
		// bullet takes the launcher's rotation, so it follows the aim.
		if(disparando == true && Time.timeSinceLevelLoad >= tiempoDisparado + 0.3f){

			Instantiate (Bala, disparador.transform.position, disparador.transform.rotation);

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sdisparo);
				
			}

			tiempoDisparado = Time.timeSinceLevelLoad;

		}

		// Icons mirror lives: each life below 6 hides one more from v6 down, and 0 or less hides
		// all.
		if (vidas >= 6) {

			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (true);
			v4.SetActive (true);
			v5.SetActive (true);
			v6.SetActive (true);

		} else if(vidas == 5){
		
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (true);
			v4.SetActive (true);
			v5.SetActive (true);
			v6.SetActive (false);

		}else if(vidas == 4){
		
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (true);
			v4.SetActive (true);
			v5.SetActive (false);
			v6.SetActive (false);
		
		}else if(vidas == 3){
		
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (true);
			v4.SetActive (false);
			v5.SetActive (false);
			v6.SetActive (false);
		
		}else if(vidas == 2){
		
			v1.SetActive (true);
			v2.SetActive (true);
			v3.SetActive (false);
			v4.SetActive (false);
			v5.SetActive (false);
			v6.SetActive (false);
		
		}else if(vidas == 1){
		
			v1.SetActive (true);
			v2.SetActive (false);
			v3.SetActive (false);
			v4.SetActive (false);
			v5.SetActive (false);
			v6.SetActive (false);
		
		}else if(vidas <= 0){
		
			v1.SetActive (false);
			v2.SetActive (false);
			v3.SetActive (false);
			v4.SetActive (false);
			v5.SetActive (false);
			v6.SetActive (false);
		
		}

		//Logros
		if (Social.localUser.authenticated == true) {
		
			// Windows 80 to 89 and 200 to 219 let jumps of 3 and 5 points still land inside;
			// reported every frame while inside.
			if(puntuacion >=80 && puntuacion <90 ){
				
				Social.ReportProgress ("ACHIEVEMENT_ID_ASTEROIDS_1", 100, (bool success) => {});
				
				
			}else if (puntuacion >=200 && puntuacion < 220){
				
				Social.ReportProgress ("ACHIEVEMENT_ID_ASTEROIDS_2", 100, (bool success) => {});
				
			}
			
			
		}
						

	}

	public void Iniciar(){

		Iniciado = true;

	}

	/// <summary>
	/// Each call costs a life, plays the hit sound and leaves an impact effect; tiempoover is not
	/// checked here.
	/// </summary>
	void Choque(){

		if (mute == 0) {
			
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().PlayOneShot (Smuerte);
			
		}

		vidas = vidas - 1;

		Instantiate (impacto, jugador.transform.position, impacto.transform.rotation);

		if(vidas <= 0){

			Instantiate (explosssion, jugador.transform.position, explosssion.transform.rotation);

			// Stops fire, hides the joysticks, score and sprite, and disables the player's
			// collider.
			disparando = false;

			joy1.SetActive (false);
			joy2.SetActive (false);

			puntospuntos.SetActive (false);

			pausaboton.SetActive (false);

			jugador.GetComponent<BoxCollider> ().enabled = false;

			tiempoover = Time.timeSinceLevelLoad;

			Musica.GetComponent<AudioSource> ().Stop ();

			spritejuador.SetActive (false);

		}

	}

	/// <summary>
	/// Reloading the scene resets every field to its initial value.
	/// </summary>
	public void Reiniciar(){

		SceneManager.LoadScene ("asteroid");

	}

	public void Menu(){
		
		SceneManager.LoadScene ("menu");
		
	}

	public void Pausar(){

		Time.timeScale = 0f;

	}

	public void Despausar(){

		Time.timeScale = 1f;

	}

	void Mutear(){

		mute = PlayerPrefs.GetInt ("Mute");

		if (mute == 0) {

			mute = 1;
			PlayerPrefs.SetInt ("Mute", mute);

		} else if (mute == 1){

			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);

		}
	}

	void Puntos(){

		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;

			if (mute == 0) {

				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
				
			}

		}


	}

	/// <summary>
	/// Worth 3 points; Puntos5 is the same with 5.
	/// </summary>
	void Puntos3(){
		
		if (tiempoover == 0) {
			puntuacion = puntuacion + 3;

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
				
			}
			
		}
		
		
	}

	void Puntos5(){
		
		if (tiempoover == 0) {
			puntuacion = puntuacion + 5;

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
				
			}
			
		}
		
		
	}

	/// <summary>
	/// Fire stays on until DejarDisparar; Update paces the shots.
	/// </summary>
	void Disparar(){

		disparando = true;

	}

	void DejarDisparar(){
		
		disparando = false;
		
	}

}
