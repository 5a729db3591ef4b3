/*
 * Runs one round of the ballmatch scene. Iniciar shows the controls, Disparar spawns a ball in the
 * current colour, and the balls report back with Puntos and Choque messages. tiempoover stays 0
 * during play; Choque sets it to the level time when lives run out, which stops firing, scoring
 * and spawnballmatch. About 1.3 seconds later, Update saves the death count and best score to
 * PlayerPrefs and shows the game-over menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class controladorballmatch : MonoBehaviour {
	
	public GameObject jugador;
	public GameObject Boladisparador;
	public bool Iniciado;
	/// <summary>
	/// Zero while the round runs; otherwise it holds the level time at which salud reached zero.
	/// </summary>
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
	/// <summary>
	/// Ranges 0 to 3 and is cycled by CambiarColor. Each value picks one sprite in Update and one
	/// prefab in Disparar.
	/// </summary>
	public int Colorcito = 0;
	public GameObject boton1;
	public GameObject boton2;
	public GameObject joystick;
	public GameObject bolaroja;
	public GameObject bolaazul;
	public GameObject bolanaranja;
	public GameObject bolaverde;
	public Sprite Spriterojo;
	public Sprite Spriteazul;
	public Sprite Spriteverde;
	public Sprite Spritenaranja;
	private int salud = 20;
	private int muertesicasdesbloqueo;
	public Text textovidas;
	public Text texto1;
	public Text texto2;
	void Start () {
		Time.timeScale = 1;
		Screen.orientation = ScreenOrientation.Portrait;
		mute = PlayerPrefs.GetInt("Mute");
		puntuacionMaxima = PlayerPrefs.GetInt("MaximaBallmatch");
		boton1.SetActive(false);
		boton2.SetActive(false);
		joystick.SetActive(false);
		
        if (!Social.localUser.authenticated)
        {
            // authenticate user:
            Social.localUser.Authenticate((bool success) => {
            });
        }
	}
	
	void Update () {
		puntuacionMaxima = PlayerPrefs.GetInt("MaximaBallmatch");
		
				if(Textopuntos.gameObject.activeInHierarchy){
					Textopuntos.text = puntuacion.ToString();
					texto1.text = puntuacionMaxima.ToString();
				}
				if(puntosover.gameObject.activeInHierarchy){
					puntosover.text = puntuacion.ToString();
					texto2.text = puntuacionMaxima.ToString();
				}
				if(textovidas.gameObject.activeInHierarchy){
					textovidas.text = salud.ToString();
				}
				
				
				
				mute = PlayerPrefs.GetInt("Mute");
				
				
				
				// Runs once, 1.3 s after the end. The tiempoover check keeps it off during play,
				// and the menuover check stops repeats once the menu shows. For example, an end at
				// 42.0 opens the menu at 43.3.
				if(Time.timeSinceLevelLoad >= tiempoover + 1.3f){
					if(tiempoover != 0){
						if(menuover.activeInHierarchy != true){
							if(mute == 0){
							GetComponent<AudioSource>().loop = false;
							GetComponent<AudioSource>().PlayOneShot(Sover);
							}
							muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
							muertesicasdesbloqueo = muertesicasdesbloqueo + 1;
							PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);
							
							puntuacionMaxima = PlayerPrefs.GetInt("MaximaBallmatch");
							if(puntuacion > puntuacionMaxima){
								Social.ReportScore(puntuacion, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
                                });
								PlayerPrefs.SetInt("MaximaBallmatch", puntuacion);
							}
							
							menuover.SetActive(true);
							admob.ShowInterstitial();
						}
					}
				}
		
		
		// Music restarts only while playing and unmuted, and it pauses when Mute is 1.
		if(mute == 0){
			if(Musica.GetComponent<AudioSource>().isPlaying == false){
				if(Iniciado == true){
					if(tiempoover == 0){
						Musica.GetComponent<AudioSource>().Play();
					}
				}
			}
		}else if(mute == 1){
			if(Musica.GetComponent<AudioSource>().isPlaying == true){
				Musica.GetComponent<AudioSource>().Pause();
			}
		}
		
		
		if(Colorcito == 0){
			Boladisparador.GetComponent<SpriteRenderer>().sprite = Spriterojo;
		}else if(Colorcito == 1){
			Boladisparador.GetComponent<SpriteRenderer>().sprite = Spriteazul;
		}else if(Colorcito == 2){
			Boladisparador.GetComponent<SpriteRenderer>().sprite = Spriteverde;
		}else if(Colorcito == 3){
			Boladisparador.GetComponent<SpriteRenderer>().sprite = Spritenaranja;
		}
		
		// Reported on every frame the score is inside a band. The bands are 30 wide and Puntos
		// adds at most 5, so the score cannot skip past them.
		if(Social.localUser.authenticated){
			if(puntuacion >=100 && puntuacion < 130){
				Social.ReportProgress("ACHIEVEMENT_ID_100_PLACEHOLDER", 100.0, (bool success) => {
				});
			}else if(puntuacion >=250 && puntuacion < 280){
				Social.ReportProgress("ACHIEVEMENT_ID_250_PLACEHOLDER", 100.0, (bool success) => {
				});
			}
		}
		
		
		if(salud <= 0){
			salud = 0;
		}
	}
	
	/// <summary>
	/// Cycles 0, 1, 2, 3, then back to 0, only while the round is started and not over.
	/// </summary>
	void CambiarColor(){
		if(Iniciado == true){
			if(tiempoover == 0){
				if(Colorcito == 0){
					Colorcito = 1;
				}else if(Colorcito == 1){
					Colorcito = 2;
				}else if(Colorcito == 2){
					Colorcito = 3;
				}else if(Colorcito == 3){
					Colorcito = 0;
				}
							
			}
		}
	}
	
	/// <summary>
	/// Fires only while the round is running and lives remain, at the shooter position with the
	/// prefab's own rotation.
	/// </summary>
	void Disparar(){
		if(Iniciado == true){
			if(tiempoover == 0){
				if(salud > 0){
					if(Colorcito == 0){
						Instantiate(bolaroja, Boladisparador.transform.position, bolaroja.transform.rotation);
					}else if(Colorcito == 1){
						Instantiate(bolaazul, Boladisparador.transform.position, bolaazul.transform.rotation);
					}else if(Colorcito == 2){
						Instantiate(bolaverde, Boladisparador.transform.position, bolaverde.transform.rotation);
					}else if(Colorcito == 3){
						Instantiate(bolanaranja, Boladisparador.transform.position, bolanaranja.transform.rotation);
					}
				}
			}
		}
	}
	
	public void Iniciar(){
		Iniciado = true;
		boton1.SetActive(true);
		boton2.SetActive(true);
		joystick.SetActive(true);
	}
	
	void Choque(){
		salud = salud - 1;
		if(salud > 0){
			if(mute == 0){
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot(Smovimiento);
			}
		}
		else if(salud <= 0){
			// Guarding on tiempoover means hits after the first fatal one only lower salud and do
			// not restart the ending.
			if(tiempoover == 0){
				if(mute == 0){
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().PlayOneShot(Smuerte);
				}
				
				boton1.SetActive(false);
				boton2.SetActive(false);
				joystick.SetActive(false);
				puntospuntos.SetActive(false);
				pausaboton.SetActive(false);
				Boladisparador.SetActive(false);
				
				tiempoover = Time.timeSinceLevelLoad;
				Musica.GetComponent<AudioSource>().Stop();
			}
		}
	}
	
	public void Reiniciar(){
		SceneManager.LoadScene("ballmatch");
	}
	
	public void Menu(){
		SceneManager.LoadScene("menu");
	}
	
	public void Pausar(){
		Time.timeScale = 0;
	}
	public void Despausar(){
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Toggles the saved Mute flag between 0 and 1. Any other stored value is left unchanged.
	/// </summary>
	void Mutear(){
		mute = PlayerPrefs.GetInt("Mute");
		if(mute == 0){
			mute = 1;
			PlayerPrefs.SetInt("Mute", mute);
		}else if(mute == 1){
			mute = 0;
			PlayerPrefs.SetInt("Mute", mute);
		}
	}
	
	void Puntos(){
		if(tiempoover == 0){
			// The integer overload excludes 6, so each hit adds 1 to 5.
			int a = Random.Range(1,6);
			
			puntuacion = puntuacion + a;
			if(mute == 0){
				GetComponent<AudioSource>().loop = false;
				GetComponent<AudioSource>().PlayOneShot(Spunto);
			}
		}
	}
}
