/*
 * Runs a brick-breaking round over ten levels, keeping score, spare lives and a per-level hit
 * count that triggers the next level. Scoring handlers add points and hits, bonus handlers start a
 * missile volley or add an extra ball, and destructorcamara reports lost balls through BolaPerdida
 * and BolaPerdidaExtra. Update refreshes the texts, fires pending missiles, advances levels and
 * shows the game-over menu once, 1.3 s after BolaPerdida stamps tiempoover. While tiempoover is 0
 * the round is live, so scoring and music run. Mute, best score and a total death count persist in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class controladorarkanoid : MonoBehaviour {

    public bool Iniciado;

    /// <summary>
    /// Spare lives: a lost ball with vidas above 0 costs one and respawns, and a loss at 0 ends the
    /// round, so 2 gives three balls in all.
    /// </summary>
    private int vidas = 2;

    /// <summary>
    /// Time since level load when the round ended; 0 means still running, which gates scoring and
    /// music.
    /// </summary>
    private float tiempoover;

    /// <summary>
    /// 0 plays sounds and 1 mutes; it is reread from PlayerPrefs every frame so a toggle made
    /// elsewhere applies at once.
    /// </summary>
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
    public AudioClip Smovimiento;
    public AudioClip Sover;
    public AudioClip Smisil;

    public GameObject bolaPrefab;

    public GameObject barra;

    public GameObject bolainicial;

    private Vector3 posicionBolainicial;

    public GameObject boton1;
    public GameObject boton2;
    public GameObject boton3;

    public GameObject vidasvidas;

    public GameObject bolaextraprefab;

    public Text Textovidas;

    public Text textoganar;

    public GameObject misil;
    public GameObject disparador1;
    public GameObject disparador2;

    private float tiempodisparado;
    /// <summary>
    /// Missiles fired so far in the current volley, 0 to 4.
    /// </summary>
    private int misilesDisparados = 0;

    private bool misilitos;
    /// <summary>
    /// True while an extra ball from Bonus2 is in play; makes BolaPerdida defer the main ball's
    /// respawn.
    /// </summary>
    private bool bolaextraActivada;

    /// <summary>
    /// Set when the main ball is lost while the extra one is live, so the respawn waits until the
    /// extra ball is lost too.
    /// </summary>
    private bool otraenjuego;

    private int nivelActual = 1;

    public GameObject b2;
    public GameObject b3;
    public GameObject b4;
    public GameObject b5;
    public GameObject b6;
    public GameObject b7;
    public GameObject b8;
    public GameObject b9;
    public GameObject b10;

    private Vector3 posicionSpawn;

    /// <summary>
    /// Hits needed to clear the current level, rebuilt from nivelActual every frame;
    /// bolasconseguidas counts hits from Puntos and Puntos2.
    /// </summary>
    private int Bolastotales;
    private int bolasconseguidas = 0;

    public GameObject gamecomplete;

    public GameObject n2;
    public GameObject n3;
    public GameObject n4;
    public GameObject n5;
    public GameObject n6;
    public GameObject n7;
    public GameObject n8;
    public GameObject n9;
    public GameObject n10;

    private int muertesicasdesbloqueo;

    public Text texto1;

    public Text texto2;



  // Use this for initialization
	void Start () {

		Screen.orientation = ScreenOrientation.Portrait;

		if (!Social.localUser.authenticated)

		{

			Social.localUser.Authenticate((bool success) => {});

		}

		// Pausar sets the scale to 0 and it outlives a scene load, so a round entered from a
		// paused scene would otherwise stay frozen.
		Time.timeScale = 1f;

		mute = PlayerPrefs.GetInt ("Mute");
		// GetInt yields 0 for an absent key, so a first run starts with best score 0 and sound on.
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaArkanoid");

		posicionSpawn = new Vector3 (0f, 3.34f, 0);

	}
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaArkanoid");

		posicionBolainicial = new Vector3 (barra.transform.position.x, barra.transform.position.y + 1.5f, barra.transform.position.z);

		// Stops layer 8 colliding with layer 9 and with itself; the setting is global, and
		// repeating it each frame keeps it in force.
		Physics.IgnoreLayerCollision (8, 9);
		Physics.IgnoreLayerCollision (8, 8);

		// Level 1 needs 16 hits and level 10 needs 40; past 10 no branch matches and the last
		// value stays.
		if (nivelActual == 1)
		{
			Bolastotales = 16;

		}else if(nivelActual == 2){
			Bolastotales = 24;

		}else if(nivelActual == 3){
			Bolastotales = 32;

		}else if(nivelActual == 4){
			Bolastotales = 27;

		}else if(nivelActual == 5){
			Bolastotales = 36;

		}else if(nivelActual == 6){
			Bolastotales = 24;

		}else if(nivelActual == 7){
			Bolastotales = 48;

		}else if(nivelActual == 8){
			Bolastotales = 36;

		}else if(nivelActual == 9){
			Bolastotales = 18;

		}else if(nivelActual == 10){
			Bolastotales = 40;

		}

		if(Textopuntos.gameObject.activeInHierarchy == true){
			
			Textopuntos.text = puntuacion.ToString();
			texto1.text = puntuacionMaxima.ToString();
		}
		
		if(puntosover.gameObject.activeInHierarchy == true){

			puntosover.text = puntuacion.ToString();
			texto2.text = puntuacionMaxima.ToString ();

		}

		if(Textovidas.gameObject.activeInHierarchy == true){

			Textovidas.text = vidas.ToString();
		}
		
		if(textoganar.gameObject.activeInHierarchy == true){

			textoganar.text = puntuacion.ToString();

		}

		mute = PlayerPrefs.GetInt ("Mute");

		// Runs once per game over: tiempoover must be set, 1.3 s must have passed, and activating
		// menuover stops repeats. Example: ball lost at 42.0 s, menu opens on the first frame at
		// or after 43.3 s.
		if(Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0f && menuover.activeInHierarchy != true){

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);

			}

			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");

			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;

			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaArkanoid");

			// Only a new best is reported to the leaderboard and stored.
			if (puntuacion > puntuacionMaxima) {

				Social.ReportScore(puntuacion,"LEADERBOARD_ID_ARKANOID", (bool success) => {});
				PlayerPrefs.SetInt ("MaximaArkanoid", puntuacion);

			}

			menuover.SetActive (true);
			admob.ShowInterstitial();
		}

		if (mute == 0) {
		
			// Music starts only when unmuted, after Iniciar, and before the round ends; muting
			// pauses it.
			if (Musica.GetComponent<AudioSource> ().isPlaying != true && Iniciado == true && tiempoover == 0) {

				Musica.GetComponent<AudioSource> ().Play ();

			}

		}else if(mute == 1 && Musica.GetComponent<AudioSource> ().isPlaying == true){
		
			Musica.GetComponent<AudioSource> ().Pause ();

		}
		
		// A volley fires five missiles 0.15 s apart from launchers 1, 2, 1, 2, 1. Since
		// tiempodisparado is 0 between volleys, the first shot leaves at once: Bonus1 at 10.0 s
		// gives shots near 10.0, 10.15, 10.3, 10.45 and 10.6. A Bonus1 during a volley adds no
		// shots.
		if(misilitos == true && Time.timeSinceLevelLoad >= tiempodisparado + 0.15f){

			if (misilesDisparados == 0) {

				Instantiate (misil, disparador1.transform.position, misil.transform.rotation);

				tiempodisparado = Time.timeSinceLevelLoad;

				misilesDisparados = 1;

				if (mute == 0) {

					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Smisil);

				}

			} else if(misilesDisparados == 1){

				Instantiate (misil, disparador2.transform.position, misil.transform.rotation);

				tiempodisparado = Time.timeSinceLevelLoad;

				misilesDisparados = 2;

				if (mute == 0) {

					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Smisil);

				}
				
			}else if (misilesDisparados == 2){

				Instantiate (misil, disparador1.transform.position, misil.transform.rotation);

				tiempodisparado = Time.timeSinceLevelLoad;

				misilesDisparados = 3;

				if (mute == 0) {

					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Smisil);

				}

			} else if(misilesDisparados == 3){

				Instantiate (misil, disparador2.transform.position, misil.transform.rotation);

				tiempodisparado = Time.timeSinceLevelLoad;

				misilesDisparados = 4;

				if (mute == 0) {

					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Smisil);

				}

			
			}else if (misilesDisparados == 4){

				// The fifth shot ends the volley and resets the timer and count, so the next
				// Bonus1 fires immediately.
				Instantiate (misil, disparador1.transform.position, misil.transform.rotation);

				misilitos = false;
				tiempodisparado = 0;
				misilesDisparados = 0;

				if (mute == 0) {

					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Smisil);

				}

			}

		}

		// Each branch clears bolasconseguidas, so a cleared level, and the finished tenth, runs this
		// once.
		if(bolasconseguidas >= Bolastotales){

			boton1.SetActive (false);
			boton2.SetActive (false);
			boton3.SetActive (false);

			GameObject bola = GameObject.Find ("Pelota(Clone)");
			GameObject bolaextra = GameObject.Find ("Pelotaextra(Clone)");
			GameObject bolainicial = GameObject.Find ("Pelota");

			if (bola != null) {

				Destroy (bola);

			}
			
			if (bolaextra != null) {

				Destroy (bolaextra);

				// Clearing both flags makes the next lost ball respawn through the normal path.
				bolaextraActivada = false;
				otraenjuego = false;

			}

			if (bolainicial != null) {

				Destroy (bolainicial);

			}

			nivelActual = nivelActual + 1;

			// Levels 2 to 10 get a banner, a fresh hit count, their brick set and a new ball
			// parented to the paddle at scale 0.7 so it moves with it.
			if(nivelActual <= 10){

				MostrarNivel ();

				bolasconseguidas = 0;

				InstanciarBloque ();

				GameObject newObject = Instantiate(bolaPrefab, posicionBolainicial, bolaPrefab.transform.rotation);

				newObject.transform.SetParent (barra.transform);
					
				newObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

				boton1.SetActive (true);
				boton2.SetActive (true);
				boton3.SetActive (true);

			}else if(nivelActual > 10){

				// After the tenth level the completion screen shows and the best score is saved as
				// at game over, but the death count is not raised.
				gamecomplete.SetActive (true);

				bolasconseguidas = 0;

				puntuacionMaxima = PlayerPrefs.GetInt ("MaximaArkanoid");

				if (puntuacion > puntuacionMaxima) {

					Social.ReportScore(puntuacion,"LEADERBOARD_ID_ARKANOID", (bool success) => {});
					PlayerPrefs.SetInt ("MaximaArkanoid", puntuacion);

				}

				admob.ShowInterstitial();
				
			}

		}

		//Logros
		if (Social.localUser.authenticated == true) {

			if(puntuacion >=75 && puntuacion <80 ){

				Social.ReportProgress ("ACHIEVEMENT_ID_ARKANOID_1", 100, (bool success) => {});


			}else if (puntuacion >=200 && puntuacion < 205){

				Social.ReportProgress ("ACHIEVEMENT_ID_ARKANOID_2", 100, (bool success) => {});

			}


		}
	}

	void Iniciar(){

		Iniciado = true;

	}

	/// <summary>
	/// Turns on the banner for levels 2 to 10; level 1 has none, and nothing here turns banners
	/// off.
	/// </summary>
	void MostrarNivel(){

		if (nivelActual == 2) {
			
			n2.SetActive (true);
			
		} else if (nivelActual == 3) {
			
			n3.SetActive (true);
			
		} else if (nivelActual == 4) {
			
			n4.SetActive (true);
			
		} else if (nivelActual == 5) {
			
			n5.SetActive (true);
			
		
		} else if (nivelActual == 6) {
			
			n6.SetActive (true);
			
		} else if (nivelActual == 7) {
			
			n7.SetActive (true);
			
		} else if (nivelActual == 8) {
			
			n8.SetActive (true);
			
		}else if (nivelActual == 9) {
			
			n9.SetActive (true);
			
		} else if (nivelActual == 10) {
			
			n10.SetActive (true);
			
		}
			
		
	}

	/// <summary>
	/// Spawns the brick set for levels 2 to 10 at posicionSpawn; level 1 gets none from here.
	/// </summary>
	void InstanciarBloque(){

		if (nivelActual == 2){
		
			Instantiate (b2, posicionSpawn, b2.transform.rotation);
		
		}else if(nivelActual == 3){
		
			Instantiate (b3, posicionSpawn, b3.transform.rotation);
		
		}else if(nivelActual == 4){
		
			Instantiate (b4, posicionSpawn, b4.transform.rotation);
		
		}else if(nivelActual == 5){
		
			Instantiate (b5, posicionSpawn, b5.transform.rotation);
		
		}else if(nivelActual == 6){
		
			Instantiate (b6, posicionSpawn, b6.transform.rotation);
		
		}else if(nivelActual == 7){
		
			Instantiate (b7, posicionSpawn, b7.transform.rotation);
		
		}else if(nivelActual == 8){
		
			Instantiate (b8, posicionSpawn, b8.transform.rotation);
		
		}else if(nivelActual == 9){
		
			Instantiate (b9, posicionSpawn, b9.transform.rotation);
		
		}else if(nivelActual == 10){
		
			Instantiate (b10, posicionSpawn, b10.transform.rotation);
		
		}

	}

	/// <summary>
	/// Reloading the scene recreates this component, so every field returns to its initial value.
	/// </summary>
	public void Reiniciar(){

		SceneManager.LoadScene ("Nivel01");

	}

	public void Menu(){
		
		SceneManager.LoadScene ("menu");
		
	}

	/// <summary>
	/// timeSinceLevelLoad stops while the scale is 0, so the missile timer and game-over delay hold
	/// still during a pause.
	/// </summary>
	public void Pausar(){
		
		Time.timeScale = 0f;
		
	}

	public void Despausar(){

		Time.timeScale = 1f;
		
	}

	/// <summary>
	/// Flips the persisted flag between 0 and 1; any other stored value is left as is.
	/// </summary>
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

	/// <summary>
	/// One point and one hit toward the level target; ignored once the round is over.
	/// </summary>
	void Puntos(){

		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);

			}

			bolasconseguidas = bolasconseguidas + 1;
		}

	}

	/// <summary>
	/// Two points but still one hit, so level targets count hits, not points.
	/// </summary>
	void Puntos2(){

		if (tiempoover == 0) {
			puntuacion = puntuacion + 2;

			if (mute == 0) {
				
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);

			}

			bolasconseguidas = bolasconseguidas + 1;
		}
	}

	/// <summary>
	/// Adds a point and starts a missile volley; it does not count toward the level target.
	/// </summary>
	void Bonus1(){

		if (tiempoover == 0) {

			puntuacion = puntuacion + 1;

			misilitos = true;
		}

	}

	void Bonus2(){

		if (tiempoover == 0) {

			puntuacion = puntuacion + 1;

			bolaextraActivada = true;

			GameObject bolaextra = Instantiate(bolaextraprefab, posicionBolainicial, bolaextraprefab.transform.rotation);

			bolaextra.transform.SetParent (barra.transform);

			bolaextra.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

		}

	}

	/// <summary>
	/// With a life left and no extra ball, spend a life and respawn; with an extra ball live, spend
	/// the life but defer the respawn; with no lives, end the round even if an extra ball remains.
	/// Example: vidas 2, main ball lost with extra live gives vidas 1 and no new ball.
	/// </summary>
	void BolaPerdida(){

		if(vidas > 0 && bolaextraActivada == false){

			vidas = vidas - 1;

			GameObject newObject = Instantiate(bolaPrefab, posicionBolainicial, bolaPrefab.transform.rotation);
			newObject.transform.SetParent (barra.transform);
			newObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

		}else if(vidas > 0 && bolaextraActivada == true){

			vidas = vidas - 1;

			otraenjuego = true;

		}else if(vidas <= 0){

			if (mute == 0) {

				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Smuerte);
				
			}

			puntospuntos.SetActive (false);

			pausaboton.SetActive (false);

			vidasvidas.SetActive (false);

			Musica.GetComponent<AudioSource> ().Stop ();

			tiempoover = Time.timeSinceLevelLoad;

			boton1.SetActive (false);
			boton2.SetActive (false);
			boton3.SetActive (false);

		}

	}

	/// <summary>
	/// Clears the extra flag first so BolaPerdida takes the respawn branch; the +1 cancels the life
	/// BolaPerdida takes, since it was already spent. Example: vidas 1 stays 1 and a main ball
	/// respawns. With no deferred ball, losing the extra costs nothing.
	/// </summary>
	void BolaPerdidaExtra(){

		bolaextraActivada = false;

		if(otraenjuego == true){

			vidas = vidas + 1;

			BolaPerdida ();

			otraenjuego = false;
		}

	}

}
