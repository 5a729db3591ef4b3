using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;



/// <summary>
/// Drives one run: scoring, spawning every 3 units of height, tilt steering, sprite facing, music
/// and the game over sequence.
/// </summary>
public class controladoragallas : MonoBehaviour {

    public GameObject jugador;

    public bool Iniciado;

    //tiempos
    private float tiempoover;

    //variables musica
    private int mute;
    public GameObject Musica;

    //puntuacion
    private int puntuacion;
    private int puntuacionMaxima;

    //text de la puntuacion
    public Text Textopuntos;
    public Text puntosover;

    //detecto el menu de game ouver
    public GameObject menuover;

    //boton de pause
    public GameObject pausaboton;

    public GameObject puntospuntos;


    public admobScript admob;

    public AudioClip Spunto;
    public AudioClip Smuerte;
    public AudioClip Smovimiento;
    public AudioClip Sover;

    public Sprite SpriteNormal;
    public Sprite SpriteSaltando;
    public GameObject SpriteJugador;
    private float tiempotocado;

    //fuerza o velocidad en x del jugador 
    private Vector3 dir;
    public float force = 7.0f;

    //varibles para la rotacion del monigote
    private Vector3 PosicionJugador;
    private Vector3 posicionComprobar;
    private float segunda;
    private bool contX = false;
    private Quaternion RotacionMonigote;

    //variables de los prefabs
    public GameObject p1;//normal
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject p7;//++balanceo
    public GameObject p8;//gruesa ++balanceo
    public GameObject p9;//delgada ++balanceo
    public GameObject p10;//p 






    //posicion de los puntos
    private Vector3 PosicionPuntos;

    //cambio primero es el de las plataformas
    private Vector3 PosicionPlataformas;
    private Vector3 PosicionControl;

    //donde almaceno las muertes
    private int muertesicasdesbloqueo;

    //maxima puntuacion
    public Text Textomaxima1;
    public Text Textomaxima2;
    
	// Use this for initialization
	void Start ()
    {
        //evito que el tiempo vaya lento
        Time.timeScale = 1;

        //no uso mas la rotacion del telefono con los sensores
        Screen.orientation = ScreenOrientation.Portrait;

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {

            });
        }


        //llamo a la musica
        mute = PlayerPrefs.GetInt("Mute");

        puntuacionMaxima = PlayerPrefs.GetInt("MaximaAgallas");

        PosicionPuntos = new Vector3(0, 3, 0);

        PosicionPlataformas = new Vector3(0, 9, 0);
        PosicionControl = new Vector3(0, 0, 0);



    }
	
	// Update is called once per frame
	void Update () {

        //actualizo la puntuacion maxima
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaAgallas");

        //primero lo del contador de puntos del jugador
        if (Textopuntos.gameObject.activeInHierarchy)
        {
            Textopuntos.text = puntuacion.ToString();

            //cambio la puntuacion maxima tmb
            Textomaxima1.text = puntuacionMaxima.ToString();

        }

        if (puntosover.gameObject.activeInHierarchy)
        {
            puntosover.text = puntuacion.ToString();
            Textomaxima2.text = puntuacionMaxima.ToString();
        }


        //repito para ver si hace falta mutear
        mute = PlayerPrefs.GetInt("Mute");



        //ahora lo del da por finalizado
        //para que me de tiempo a mostrar la animacion
        //primero detectar que choco con un obstaculo
        if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0 && !menuover.activeInHierarchy)
        {
            //efecto de game over
            if(mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Sover);
            }

            //aumento el contador de las muertes desbloqueables
            muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
            muertesicasdesbloqueo = muertesicasdesbloqueo + 1;

            //guardo el cambio
            PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);

            //detecto si ha superado su maxima puntuacion
            puntuacionMaxima = PlayerPrefs.GetInt("MaximaAgallas");
            if (puntuacion > puntuacionMaxima)
            {

                //me conecto a mi tabla de puntuaciones
                Social.ReportScore(puntuacion, "LEADERBOARD_ID", (bool success) =>
			    {
                });

                //guardo la nueva puntuacion maxima en el dispositivo
                PlayerPrefs.SetInt("MaximaAgallas", puntuacion);

            }


            //llamo al menu de game over
            menuover.SetActive(true);

            //muestro la publi
            admob.ShowInterstitial();
            
        }


        //gestiono la musica
        if (mute == 0)
        {
            // Music only starts after Iniciar and stops for good once the run has ended.
            if(!Musica.GetComponent<AudioSource>().isPlaying && Iniciado && tiempoover == 0)
            {
                Musica.GetComponent<AudioSource>().Play();
            }


        }
        else if (mute == 1)//si no que pare la musica
        {
            if(Musica.GetComponent<AudioSource>().isPlaying)
            {
                Musica.GetComponent<AudioSource>().Pause();
            }

        }


        //cambio la velocidad de la caida
        //velocidad del salto

        //pongo el cambio de sprite para cuando caiga
        if (Iniciado && tiempoover == 0 && tiempotocado != 0 && Time.timeSinceLevelLoad >= tiempotocado + 0.12f)
        {
            // About 0.12 seconds after touching a platform the player is launched up at 9, giving
            // the landing sprite time to show before the jump.
            jugador.GetComponent<Rigidbody>().velocity = new Vector3(jugador.GetComponent<Rigidbody>().velocity.x , 9, 0);
            SueloSalido();
            tiempotocado = 0;
        }

        //recojo la posicion del tilt del acelerometro
        //aunque solo usare el eje x
        if (Iniciado && tiempoover == 0)
        {
            // Only the x tilt is used; the vector is clamped to length 1 so force is the top
            // sideways speed, e.g. tilt 0.5 gives 3.5.
            dir = new Vector3(Input.acceleration.x, 0, 0);

            // limitar la aceleración (vector ya que estamos utilizando la sensibilidad)
            // sqrMagnitude = cuadrado del vector
            if (dir.sqrMagnitude > 1)
                dir.Normalize();

            // cantidad de empuje en la física
            jugador.GetComponent<Rigidbody>().velocity = new Vector3(dir.x * force, jugador.GetComponent<Rigidbody>().velocity.y, 0);

        }



        //cada determinado tiempo comprueba su posicion y ve depsuesde ahi si hay un cambio compara y rotaciona , si es a la derecha mira a la derecha y viceversa
        if (!contX)
        {
            // Samples the x position every 0.1 seconds and faces the sprite toward the direction
            // moved since the last sample; no movement leaves it as is.
            PosicionJugador = jugador.transform.position;
            contX = true;
        }

        if (Time.timeSinceLevelLoad >= segunda + 0.1f)
        {

            posicionComprobar = jugador.transform.position;


            //veo si ha cambiado su posicion
            if (posicionComprobar.x != PosicionJugador.x)
            {
                //miro si se mueve hacia la izquierda lo pongo mirando hacia ahi
                if (posicionComprobar.x > PosicionJugador.x)
                {
                    RotacionMonigote.eulerAngles = new Vector3(0, 0, 0);
                    SpriteJugador.transform.rotation = RotacionMonigote;
                }
                else if (posicionComprobar.x < PosicionJugador.x)//si no a la derecha
                {
                    RotacionMonigote.eulerAngles = new Vector3(0, 180, 0);
                    SpriteJugador.transform.rotation = RotacionMonigote;
                }
            }



            segunda = Time.timeSinceLevelLoad;
            contX = false;

        }


        //compruebo la posicion de su x
        //despues de eso vuelvo a su sitio
        if (jugador.transform.position.x >= 4)
        {
            //guardo la posicion del jugador
            Vector3 esfera = new Vector3(-3.2f, jugador.transform.position.y, jugador.transform.position.z);

            //asigno esa posicion
            jugador.transform.position = esfera;

        }
        else if (jugador.transform.position.x <= -4)
        {
            //guardo la posicion del jugador
            Vector3 esfera = new Vector3(3.2f, jugador.transform.position.y, jugador.transform.position.z);

            //asigno esa posicion
            jugador.transform.position = esfera;
        }


        //con esto miro cuando llega a la posicion de puntuacion para crearla
        //ademas le sumo el cada vez que haga eso de la posicion de rotacion
        if (jugador.transform.position.y >= PosicionPuntos.y)
        {
            // Each threshold crossed adds points and moves the next one 3 higher, starting at 3,
            // so points come every 3 units of height.
            Puntos();

            PosicionPuntos.y = PosicionPuntos.y + 3;


        }


        //con esto miro cuando llega a la posicion de puntuacion para crearla
        //ademas le sumo el cada vez que haga eso de la posicion de rotacion
        //esto es lo de la plataforma y lo del enemigo
        if (jugador.transform.position.y >= PosicionControl.y)
        {
            //siempre miro para crear estas cosas
            CrearPlataformas();
            
            //cambiamos su posicion
            PosicionControl.y = PosicionControl.y + 3;

            //hay cosas a las que les tengo que cambiar su posicion para que funcionen bien
            //lo sumamos//solo hay uqe cambiar la de las plataformas
            PosicionPlataformas.y = PosicionPlataformas.y + 3;


        }


        //miro si el nivel del jugador en el leader ha cambiado
        if (Social.localUser.authenticated)
        {
            //medalla de plata
            if(puntuacion >= 250 && puntuacion < 350)
            {
                Social.ReportProgress("ACHIEVEMENT_SILVER_ID", 100.0f, (bool success) =>
                {
                });
            }
            //la de oro
            else if(puntuacion >= 600 && puntuacion < 700)
            {
                Social.ReportProgress("ACHIEVEMENT_GOLD_ID", 100.0f, (bool success) =>
                {
                });
            }
        }

	}

    //funciones
    public void Iniciar()
    {
        Iniciado = true;


        // SueloSalido checks Iniciado, so the flag must be set first for the jumping sprite to
        // show.
        SueloSalido();

        jugador.GetComponent<Rigidbody>().velocity = new Vector3(jugador.GetComponent<Rigidbody>().velocity.x, 9, 0);

    }


    /// <summary>
    /// Called by SendMessage from the kill zone and enemies; the zero check makes repeated hits
    /// during the 1.3 second delay do nothing.
    /// </summary>
    private void Choque()
    {
        //cojo el tiempo actual, para la animacion//luego sonido
        if (tiempoover == 0)
        {

            if(mute == 0)
            {
                //efecto
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Smuerte);
            }
            
            //oculto las cosas que ya no hacen falta
            puntospuntos.SetActive(false);
            pausaboton.SetActive(false);

            //oculto al jugador
            SpriteJugador.SetActive(false);

            //deshabilito el collider
            jugador.GetComponent<SphereCollider>().enabled = false;

            //guardo
            tiempoover = Time.timeSinceLevelLoad;

            //paro la cancion
            Musica.GetComponent<AudioSource>().Stop();


        }

    }


    public void Reiniciar()
    {
        SceneManager.LoadScene("agallas");
    }

    public void Menu()
    {
        SceneManager.LoadScene("menu");
    }


    public void Pausar()
    {
        //paro el tiempo
        Time.timeScale = 0;
    }


    public void Despausar()
    {
        //reanudo el tiempo
        Time.timeScale = 1;
    }

    /// <summary>
    /// Toggles the stored Mute flag between 0 and 1; any other stored value is left unchanged.
    /// </summary>
    private void Mutear()
    {
        //guardo 
        mute = PlayerPrefs.GetInt("Mute");

        if (mute == 0)//si la musica esta activa
        {
            mute = 1;//que se mutee
            PlayerPrefs.SetInt("Mute", mute);//guardo

        }
        else if (mute == 1)//si esta mutead
        {
            mute = 0;//que se desmutee
            PlayerPrefs.SetInt("Mute", mute);//guardo
        }

    }


    //pongo que salte y puntuacion, y cambio del sprite , y animaciones tmb
    private void SueloTocado()
    {
        // Ignores landings before the start and after a crash.
        if (tiempoover == 0 && Iniciado)
        {

            //efecto
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Smovimiento);
            }

            //cambio de sprite
            SpriteJugador.GetComponent<SpriteRenderer>().sprite = SpriteNormal;

            //animacion
            tiempotocado = Time.timeSinceLevelLoad;
        }

    }

    private void SueloSalido()
    {
        if (tiempoover == 0 && Iniciado)
        {

            //cambio de sprite
            SpriteJugador.GetComponent<SpriteRenderer>().sprite = SpriteSaltando;


        }
    }



    //cuando supera la posicion de puntuacion le doy los puntos por su hazaña
    private void Puntos()
    {
        if(tiempoover == 0)
        {
            // Each threshold is worth 32 points.
            puntuacion = puntuacion + 32;
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Spunto);
            }
            
        }

    }



    //funciones pedidas por los eventos , relacionado con estos y cosas del update
    //plataformas
    private void CrearPlataformas()
    {
        // 20 values map two each to the ten prefabs, so each type has a 1 in 10 chance.
        int numero = Random.Range(0, 20);

        if (numero == 0 || numero == 10)
        {
            Instantiate(p1, PosicionPlataformas, p1.transform.rotation);
        }
        else if (numero == 1 || numero == 11)
        {
            Instantiate(p2, PosicionPlataformas, p2.transform.rotation);
        }
        else if (numero == 2 || numero == 12)//moviles debiles
        {
            Instantiate(p3, PosicionPlataformas, p3.transform.rotation);
        }
        else if (numero == 3 || numero == 13)//moviles resis
        {
            Instantiate(p4, PosicionPlataformas, p4.transform.rotation);
        }
        else if (numero == 4 || numero == 14)//las que se caen
        {
            Instantiate(p5, PosicionPlataformas, p5.transform.rotation);
        }
        else if (numero == 5 || numero == 15)//normal
        {
            Instantiate(p6, PosicionPlataformas, p6.transform.rotation);
        }
        else if (numero == 6 || numero == 16)//++balanceo
        {
            Instantiate(p7, PosicionPlataformas, p7.transform.rotation);
        }
        else if (numero == 7 || numero == 17)//++balanceo gruesa
        {
            Instantiate(p8, PosicionPlataformas, p8.transform.rotation);
        }
        else if (numero == 8 || numero == 18)//++balanceo delgada
        {
            Instantiate(p9, PosicionPlataformas, p9.transform.rotation);
        }
        else if (numero == 9 || numero == 19)//p
        {
            Instantiate(p10, PosicionPlataformas, p10.transform.rotation);
        }
        



    }

}
