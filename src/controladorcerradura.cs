/*
 * Runs a rotate-and-tap round: after Iniciar, Update spins jugador at velocidadRotacion, and each
 * Atacar either scores through Puntos when Accionable is set or ends the run through Choque.
 * tiempoover is the shared alive flag: it is zero while playing, and once Choque stamps it with
 * the level time, Update waits 1.3 seconds, counts the death, saves any new best under
 * MaximaCerradura, then shows menuover and an interstitial. Scores reach the screen only through
 * Update's per-frame text refresh.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.GameCenter;
using System;
using UnityEngine.UI;

public class controladorcerradura : MonoBehaviour
{
	public GameObject jugador;

	public bool Iniciado;

	/// <summary>
	/// Degrees per second; Puntos adds 1.2 while the value is below 120, so after 59 scores it
	/// stops at about 120.8.
	/// </summary>
	float velocidadRotacion = 50f;

	/// <summary>
	/// Spin direction, flipped on every score.
	/// </summary>
	bool derecha = true;

	/// <summary>
	/// Zero means alive; any nonzero value is the level time of the Choque that ended the run.
	/// </summary>
	float tiempoover = 0;

	/// <summary>
	/// 0 plays sound and 1 silences it; PlayerPrefs.GetInt returns 0 when the key has never been
	/// set, so sound starts on by default.
	/// </summary>
	int mute;

	public GameObject Musica;

	int puntuacion;

	int puntuacionMaxima;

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
	/// Decides Atacar's outcome; Puntos clears it, so one open window yields at most one score.
	/// </summary>
	private bool Accionable;

	private bool enmovimiento = false;

	void Start ()
	{
		// Time.timeScale is global and survives scene loads, so a run reloaded while paused would
		// otherwise start frozen.
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.Portrait;

		if (!Social.localUser.authenticated) 
		{  
			Social.localUser.Authenticate((bool success) =>
				{
				});
		}

		mute = PlayerPrefs.GetInt ("Mute");

		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaCerradura");
	}

	public GameObject controladorbola;

	public Text texto1;

	public Text texto2;

	void Update ()
	{
		
		puntuacionMaxima = PlayerPrefs.GetInt ("MaximaCerradura");
		if (Textopuntos.gameObject.activeInHierarchy) {
			
			Textopuntos.text = puntuacion.ToString ();
			texto1.text = puntuacionMaxima.ToString ();


		}
		if (puntosover.gameObject.activeInHierarchy) {
			
			puntosover.text = puntuacion.ToString ();
			texto2.text = puntuacionMaxima.ToString ();
		}
		mute = PlayerPrefs.GetInt ("Mute");

		// Activating menuover at the end of this block is what limits it to a single pass per
		// death.
		if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && menuover.activeInHierarchy == false) {

			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Sover);
			}


			muertesicasdesbloqueo = PlayerPrefs.GetInt ("MuertesTotales");

			muertesicasdesbloqueo = muertesicasdesbloqueo + 1;

			PlayerPrefs.SetInt ("MuertesTotales", muertesicasdesbloqueo);

			puntuacionMaxima = PlayerPrefs.GetInt ("MaximaCerradura");


			// Only a strictly higher score is submitted and stored; an equal score leaves the
			// saved best unchanged.
			if (puntuacion > puntuacionMaxima) 	
			{
				Social.ReportScore (puntuacion , "CgkI0Y2Fj88eEAIQDw", (bool success) => 
						{ 
						});
				PlayerPrefs.SetInt ("MaximaCerradura", puntuacion);
			}

			menuover.SetActive (true);
			admob.ShowInterstitial ();
		}

		if (mute == 0) {
			if (!Musica.GetComponent<AudioSource> ().isPlaying && Iniciado == true && tiempoover == 0) {
				Musica.GetComponent<AudioSource> ().Play ();
			}
		} else if (mute == 1) {
			if (Musica.GetComponent<AudioSource> ().isPlaying) {
				Musica.GetComponent<AudioSource> ().Pause ();
			}
		}

		if (Iniciado) {


			// Rotation scales with deltaTime, so Pausar's timeScale of 0 also stops the spin.
			if (tiempoover == 0) {
				
				if (enmovimiento == true && derecha == false) {
					jugador.transform.Rotate (Vector3.forward * Time.deltaTime * velocidadRotacion);
				} else if (enmovimiento == true && derecha == true) {
					jugador.transform.Rotate (Vector3.back * Time.deltaTime * velocidadRotacion);
				}
			}

		}

		if (Social.localUser.authenticated) {
			// Checked every frame, so the report repeats on each frame the score stays inside the
			// window.
			if (puntuacion >= 200 && puntuacion < 250) {
				Social.ReportProgress ("CgkI0Y2Fj88eEAIQKA", 100, (bool success) => {
				});
			}
			if (puntuacion >= 400 && puntuacion < 450) {
				Social.ReportProgress ("CgkI0Y2Fj88eEAIQKQ", 100, (bool success) => {
				});
			}
		}

	}

	public void Iniciar ()
	{
		Iniciado = true;
		enmovimiento = true;
	}

	void Choque ()
	{
		// This guard turns every call after the first into a no-op and keeps the first death time.
		if (tiempoover == 0) {
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Smuerte);
			}
			enmovimiento = false;
			puntospuntos.SetActive (false);
			pausaboton.SetActive (false);
			tiempoover = Time.timeSinceLevelLoad;
			Musica.GetComponent<AudioSource> ().Stop ();
		}

	}

	public void Reiniciar()
	{
		SceneManager.LoadScene ("cerradura");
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

	/// <summary>
	/// Private and not called within this class; it flips the stored Mute value.
	/// </summary>
	void Mutear()
	{
		mute = PlayerPrefs.GetInt ("Mute");
		// Stored values other than 0 or 1 are left as they are.
		if (mute == 0) {
			mute = 1;
			PlayerPrefs.SetInt ("Mute", mute);
		} else if (mute == 1) {
			mute = 0;
			PlayerPrefs.SetInt ("Mute", mute);
		}
	}

	void Puntos ()
	{
		if (tiempoover == 0) {

			// Integer Range excludes its maximum, so each score adds 5 to 9 points.
			int puntouni = UnityEngine.Random.Range (5, 10);
			controladorbola.GetComponent<seleccionarbola> ().SendMessage ("seleccionarBola");
			Accionable = false;
			if (derecha == true) {
				derecha = false;
			} else if (derecha == false) {
				derecha = true;
			}
			if (velocidadRotacion < 120) {
				velocidadRotacion = velocidadRotacion + 1.2f;
			}
			puntuacion = puntuacion + puntouni;
			if (mute == 0) {
				GetComponent<AudioSource> ().loop = false;
				GetComponent<AudioSource> ().PlayOneShot (Spunto);
			}
			Debug.Log(velocidadRotacion);
		}
	}

	void AccionSi()
	{
		Accionable = true;
		Debug.Log ("accion si");
	}

	void AccionNo()
	{
		Accionable = false;
		Debug.Log ("accion no");
	}

	public void Atacar()
	{
		if (Iniciado) {
			if (tiempoover == 0) {
				// With no open window, a tap counts as a crash.
				if (Accionable == true) {
					Puntos ();
				}
				else if (Accionable == false) {
					Choque ();
				}
			}
		}
	}

}
