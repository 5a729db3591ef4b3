/*
 * Runs a tilt-controlled falling round: while Iniciado is set and tiempoover is zero,
 * accelerometer x steers jugador, each 4 units of descent spawns a random row below, and each
 * score line passed adds 5 points. Choque stops the picasgiro object and stamps tiempoover; about
 * 1.3 seconds later Update counts the death, saves any new best and shows menuover with an
 * interstitial. Mute and the best score are reread from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorgiroscopio : MonoBehaviour {

	public GameObject jugador;
	public float force=7f;
	public bool Iniciado;

	/// <summary>
	/// Level time of the death; zero means the round is still live, and the scoring, music and
	/// movement branches check for that.
	/// </summary>
	private float tiempoover;
	private int mute;
	public GameObject Musica;
	private int puntuacion;
	private int puntuacionMaxima;
	/// <summary>
	/// Next score line: awards fire at y -2, -6, -10 and so on, since each one moves it down 4.
	/// </summary>
	private float posicionpunto=-2;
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
	private Vector3 dir;
	public GameObject Explosion;
	public GameObject fila1;
	public GameObject fila2;
	public GameObject fila3;
	public GameObject fila4;
	public GameObject fila5;
	public GameObject fila6;
	public GameObject fila7;
	public GameObject fila8;
	public GameObject picasgiro;
	private Vector3 posicionCrear;
	private Vector3 posicionjugador;

	private int muertesicasdesbloqueo;
	public Text texto1;
	public Text texto2;

	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		Screen.orientation = ScreenOrientation.LandscapeLeft;	
		if(!Social.localUser.authenticated){
			Social.localUser.Authenticate((bool success) => {
			});	
		}

		mute=PlayerPrefs.GetInt("Mute");
		puntuacionMaxima=PlayerPrefs.GetInt("MaximaGiroscopio");

	// Rows spawn 12 units below the trigger height: when jugador reaches y -1 a row appears at
	// -13, then both move down 4.
	posicionCrear= new Vector3(0, -13, 0);
	posicionjugador= new Vector3(0, -1, 0);
	}
	
	// Update is called once per frame
	void Update () {
		puntuacionMaxima=PlayerPrefs.GetInt("MaximaGiroscopio");

		if(jugador.transform.position.y<=posicionpunto){
			if(Iniciado==true){
			if(tiempoover==0){
					puntuacion=puntuacion+5;
					posicionpunto=posicionpunto-4;
				if(mute==0){
				GetComponent<AudioSource>().loop=false;
				GetComponent<AudioSource>().PlayOneShot(Spunto);
				}
			}
			}
		}

		if(jugador.transform.position.y<=posicionjugador.y){
			Crearfila();
			posicionjugador.y=posicionjugador.y-4;
			posicionCrear.y=posicionCrear.y-4;

		}


		if(Textopuntos.gameObject.activeInHierarchy){
		Textopuntos.text=puntuacion.ToString();
		texto1.text=puntuacionMaxima.ToString();
		}
		if(puntosover.gameObject.activeInHierarchy){
		puntosover.text=puntuacion.ToString();
		texto2.text=puntuacionMaxima.ToString();
		}

		mute=PlayerPrefs.GetInt("Mute");
		// Runs once, 1.3 seconds after death, because activating menuover blocks it on later
		// frames.
		if(Time.timeSinceLevelLoad>=tiempoover+1.3f && tiempoover!=0 &&!menuover.activeInHierarchy){
			if(mute==0){
			GetComponent<AudioSource>().loop=false;
			GetComponent<AudioSource>().PlayOneShot(Sover);
			}
		muertesicasdesbloqueo=PlayerPrefs.GetInt("MuertesTotales");
		muertesicasdesbloqueo=muertesicasdesbloqueo+1;
		PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);
			puntuacionMaxima=PlayerPrefs.GetInt("MaximaGiroscopio");
			// Only a score above the stored best is reported and saved.
			if(puntuacion>puntuacionMaxima){
			Social.ReportScore(puntuacion, "YOUR_LEADERBOARD_ID", (bool success) =>
				{
				});
				PlayerPrefs.SetInt("MaximaGiroscopio", puntuacion);
			}
			menuover.SetActive(true);
			admob.ShowInterstitial();
		}

		if(mute==0){
			if(Musica.GetComponent<AudioSource>().isPlaying==false && Iniciado==true && tiempoover==0){
			Musica.GetComponent<AudioSource>().Play();
			}
		}else if(mute==1 && Musica.GetComponent<AudioSource>().isPlaying){
			Musica.GetComponent<AudioSource>().Pause();
		}


		if(Iniciado==true && tiempoover==0){
		dir.x = Input.acceleration.x;
		// Only x is ever set, so this clamps it to ±1 and sideways speed to ±force, e.g. ±7.
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
		// Vertical velocity is kept so gravity still drives the fall.
		jugador.GetComponent<Rigidbody>().velocity=new Vector3(dir.x*force,jugador.GetComponent<Rigidbody>().velocity.y,0);
		}

		if(Social.localUser.authenticated){
		// Reported on every frame the score stays in the band; since score rises in steps of 5,
		// the band spans ten values.
		if(puntuacion >= 100 && puntuacion<150){
		Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, (bool success) =>
			{
				
			});
		}else if(puntuacion>=300 && puntuacion<350){
		Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, (bool success) =>
			{
				
			});
		}
		}
	}


	public void Iniciar(){
	Iniciado=true;
	picasgiro.GetComponent<picasgiro>().SendMessage("iniciar");
	jugador.GetComponent<Rigidbody>().isKinematic=false;
	}
	void Choque(){
		// Later hits are ignored, so the first death time stands.
		if(tiempoover==0){
		picasgiro.GetComponent<picasgiro>().SendMessage("parar");
		if(mute==0){
		GetComponent<AudioSource>().loop=false;
		GetComponent<AudioSource>().PlayOneShot(Smuerte);
		}
		puntospuntos.SetActive(false);
		pausaboton.SetActive(false);
		jugador.SetActive(false);
		tiempoover=Time.timeSinceLevelLoad;
		Musica.GetComponent<AudioSource>().Stop();
		}
	}
	public void Reiniciar(){
		SceneManager.LoadScene("giroscopio");
	}
	public void Menu(){
		SceneManager.LoadScene("menu");
	}

	public void Pausar(){
		// A timeScale of 0 halts physics and the timed game-over delay; Start and Despausar set it
		// back to 1.
		Time.timeScale=0;
	}
	public void Despausar(){
		Time.timeScale=1;
	}

/// <summary>
/// Flips the stored Mute flag between 0 and 1; any other stored value is left alone.
/// </summary>
void Mutear(){
		mute=PlayerPrefs.GetInt("Mute");
		if(mute==0){
			mute=1;
			PlayerPrefs.SetInt("Mute",mute);
		}else if(mute==1){
			mute=0;
			PlayerPrefs.SetInt("Mute",mute);
		}
	}
void Crearfila(){
		// Integer Range excludes 16, so 0 to 15 maps two values to each of the eight rows, a 1 in
		// 8 chance each; e.g. 10 picks fila3.
		int numero=Random.Range(0,16);
		if(numero==0 || numero==8){
		Instantiate(fila1,posicionCrear,fila1.transform.rotation);
		}else if(numero==1 || numero==9){
		Instantiate(fila2,posicionCrear,fila2.transform.rotation);
		}else if(numero==2 || numero==10){
		Instantiate(fila3,posicionCrear,fila3.transform.rotation);
		}else if(numero==3 || numero==11){
		Instantiate(fila4,posicionCrear,fila4.transform.rotation);
		}else if(numero==4 || numero==12){
		Instantiate(fila5,posicionCrear,fila5.transform.rotation);
		}else if(numero==5 || numero==13){
		Instantiate(fila6,posicionCrear,fila6.transform.rotation);
		}else if(numero==6 || numero==14){
		Instantiate(fila7,posicionCrear,fila7.transform.rotation);
		}else if(numero==7 || numero==15){
		Instantiate(fila8,posicionCrear,fila8.transform.rotation);
		}
	}
}
