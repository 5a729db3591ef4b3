/*
 * Runs the color-matching round: colisionescolor messages in Puntos, Bonus5, Liebre, Tortuga or
 * Choque by name. Each scoring handler adds to puntuacion, sends Reiniciar to the eight punto
 * objects, sends cancela to the player's DragMe and picks a new player color, with Liebre and
 * Tortuga also sending speed messages to the puntos. Choque hides and disables the player, sends
 * Kinematico to the puntos and stamps tiempoover; Update then waits 1.3 seconds, counts the death,
 * saves any new best under MaximaColor, and shows menuover and an interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System;
using UnityEngine.UI;

public class controladorcolor : MonoBehaviour {

	public GameObject jugador;

	public bool Iniciado;

	/// <summary>
	/// Zero while alive; Choque sets it to the level time of the crash, and the scoring handlers
	/// ignore calls once it is nonzero.
	/// </summary>
	float tiempoover = 0;

	int mute;

	public GameObject Musica;

	float intervalo = 2.0f;

	int puntuacion;

	int puntuacionMaxima;

	public Text Textopuntos;

	public Text puntosover;

	public GameObject menuover;

	public GameObject pausaboton;

	public GameObject puntospuntos;

	public GameObject enemigo;

	private float tiempocreado = 0;

	public admobScript admob;

	public AudioClip Spunto;
	public AudioClip Smuerte;
	public AudioClip Smovimiento;
	public AudioClip Sover;

	/// <summary>
	/// Eight objects carrying puntocolor; each batch helper below messages all eight of them in
	/// order.
	/// </summary>
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto4;
	public GameObject punto5;
	public GameObject punto6;
	public GameObject punto7;
	public GameObject punto8;

	public GameObject spritejugador;

	private int muertesicasdesbloqueo;

	public Sprite Rojo;
	public Sprite Azul;
	public Sprite Morado;
	public Sprite Naranja;
	public Sprite Verde;

	public Text texto1;

	public Text texto2;

	void Start ()
	{

		// timeScale is global and outlives scene loads, so this undoes any pause carried over from
		// a reload.
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.Portrait;

		if (!Social.localUser.authenticated) 
		{  
			Social.localUser.Authenticate((bool success) =>
				{
				});
		}
		mute = PlayerPrefs.GetInt ("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaColor");

	}

	void Update ()
	{

		// Re-read every frame so the displayed best reflects a save made at game over.
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaColor");


		if (Textopuntos.gameObject.activeInHierarchy) {
			
			Textopuntos.text = puntuacion.ToString ();
			texto1.text = puntuacionMaxima.ToString ();

		}

		if (puntosover.gameObject.activeInHierarchy) {
			
			puntosover.text = puntuacion.ToString ();
			texto2.text = puntuacionMaxima.ToString ();
		}

		mute = PlayerPrefs.GetInt ("Mute");

		// Runs once per death: it needs a nonzero tiempoover, 1.3 seconds of level time since the
		// crash, and menuover still inactive, which this block then activates.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && menuover.activeInHierarchy == false) {
			
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
			}

			// Cumulative death count, stored under the same key the lock mode increments.
			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");

			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;

			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaColor");


			// Strict comparison: a tie neither reports nor overwrites MaximaColor.
			if (puntuacion > puntuacionMaxima) 	
			{
				Social.ReportScore (puntuacion , "CgkI0Y2Fj88eEAIQBg", (bool success) => 
						{ 
						});
				PlayerPrefs.SetInt ("MaximaColor", puntuacion);
			}

			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}
		// Muting pauses the music; unmuting restarts it only while the run is started and still
		// alive.
		if (mute == 0) {
			if (!Musica.GetComponent<AudioSource> ().isPlaying && Iniciado == true && tiempoover == 0) {
				Musica.GetComponent<AudioSource> ().Play ();
			}
		} else if (mute == 1) {
			if (Musica.GetComponent<AudioSource> ().isPlaying) {
				Musica.GetComponent<AudioSource> ().Pause ();
			}
		}

		if (Social.localUser.authenticated) {
			// Half-open windows of 100 to 149 and 200 to 249; while the score sits inside one, the
			// report repeats every frame.
			if (puntuacion >= 100 && puntuacion < 150) {
				Social.ReportProgress ("CgkI0Y2Fj88eEAIQLg", 100, (bool success) => {
				});
			}
			if (puntuacion >= 200 && puntuacion < 250) {
				Social.ReportProgress ("CgkI0Y2Fj88eEAIQLw", 100, (bool success) => {
				});
			}
		}
	}

	public void Iniciar ()
	{
		// In this class Iniciado only gates the music start; scoring and Choque do not check it.
		Iniciado = true;
	}


	void Choque ()
	{
		if (mute == 0) {
			GetComponent<AudioSource> ().loop = false;
			GetComponent<AudioSource> ().PlayOneShot (Smuerte);
		}
		// Clearing the sprite and disabling the collider remove the player from view and from
		// further trigger contacts.
		jugador.GetComponent<SpriteRenderer> ().sprite = null;
		jugador.GetComponent<SphereCollider>().enabled = false;
		Pararpuntos ();
		puntospuntos.SetActive (false);
		pausaboton.SetActive (false);
		// Stamping the time here starts the 1.3 second countdown that Update checks.
		tiempoover = Time.timeSinceLevelLoad;
		Musica.GetComponent<AudioSource> ().Stop ();
	}

	public void Reiniciar()
	{
		SceneManager.LoadScene ("colorswipe");
	}

	public void Menu()
	{
		SceneManager.LoadScene ("menu");
	}

	public void Pausar()
	{
		Time.timeScale = 0;
	}

	public void Despausar()
	{
		Time.timeScale = 1;
	}

	void Mutear()
	{
		mute = PlayerPrefs.GetInt ("Mute");
		// Toggles the stored Mute between 0 and 1; any other stored value stays unchanged.
		if (mute == 0) {
			mute = 1;
			PlayerPrefs.SetInt ("Mute", mute);
		} else if (mute == 1) {
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}

	void Puntos()
	{
		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;
			ReiniciarPuntos ();
			// SendMessage reaches every MonoBehaviour on jugador's object that has a cancela
			// method, not only DragMe.
			jugador.GetComponent<DragMe>().SendMessage ("cancela");
			CambiarColor ();
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}
	/// <summary>
	/// Same steps as Puntos plus Subir, which sends SubirVelocidad to all eight puntos.
	/// </summary>
	void Liebre()
	{
		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;
			ReiniciarPuntos ();
			jugador.GetComponent<DragMe>().SendMessage ("cancela");
			CambiarColor ();
			Subir ();
			Debug.Log ("liebreeeeeeeee");
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}
	/// <summary>
	/// Same steps as Puntos plus Bajar, which sends BajarVelocidad to all eight puntos.
	/// </summary>
	void Tortuga()
	{
		if (tiempoover == 0) {
			puntuacion = puntuacion + 1;
			ReiniciarPuntos ();
			jugador.GetComponent<DragMe>().SendMessage ("cancela");
			CambiarColor ();
			Bajar ();
			Debug.Log ("tortugaaaaaaaaaa");
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
		}
	}
		void Bonus5()
		{
			if (tiempoover == 0) {
				// Worth five points instead of one; the other steps match Puntos, with the color
				// change made before the puntos reset.
				puntuacion = puntuacion + 5;
				jugador.GetComponent<DragMe>().SendMessage ("cancela");
				CambiarColor ();
				ReiniciarPuntos ();
				if (mute == 0) {
					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource> ().PlayOneShot (Spunto);
				}
			}
		}

		void ReiniciarPuntos()
		{
			// Reiniciar here is a message handled by puntocolor, unrelated to this class's own
			// Reiniciar that reloads the scene.
			punto1.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto2.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto3.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto4.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto5.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto6.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto7.GetComponent<puntocolor>().SendMessage ("Reiniciar");
			punto8.GetComponent<puntocolor>().SendMessage ("Reiniciar");
		}

		void Pararpuntos()
		{
			punto1.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto2.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto3.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto4.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto5.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto6.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto7.GetComponent<puntocolor>().SendMessage ("Kinematico");
			punto8.GetComponent<puntocolor>().SendMessage ("Kinematico");
		}

		void CambiarColor()
		{
			// Range(0, 10) yields 0 to 9; consecutive pairs map to five colors, each with a 2 in
			// 10 chance, and the current color can be drawn again.
			int random = UnityEngine.Random.Range (0, 10);
			if (random == 0 || random == 1) {
				jugador.GetComponent<SpriteRenderer> ().sprite = Azul;
				// The tag changes together with the sprite so later tag comparisons see the new
				// color.
				jugador.tag = "azul";

			} else if (random == 2 || random == 3) {
				jugador.GetComponent<SpriteRenderer> ().sprite = Rojo;
				jugador.tag = "rojo";


			} else if (random == 4 || random == 5) {
				jugador.GetComponent<SpriteRenderer> ().sprite = Morado;
				jugador.tag = "morado";


			} else if (random == 6 || random == 7) {
				jugador.GetComponent<SpriteRenderer> ().sprite = Verde;
				jugador.tag = "verde";


			} else if (random == 8 || random == 9) {
				jugador.GetComponent<SpriteRenderer> ().sprite = Naranja;
				// Every value from 0 to 9 lands in exactly one branch, so a sprite and tag are
				// always set.
				jugador.tag = "naranja";


			}
		}

		void Subir()
		{
			punto1.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto2.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto3.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto4.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto5.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto6.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto7.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
			punto8.GetComponent<puntocolor>().SendMessage ("SubirVelocidad");
		}

		void Bajar()
		{
			punto1.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto2.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto3.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto4.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto5.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto6.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto7.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
			punto8.GetComponent<puntocolor>().SendMessage ("BajarVelocidad");
		}
}
