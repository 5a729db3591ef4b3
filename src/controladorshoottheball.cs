/*
 * Runs one portrait round in which balls are fired from a spinning central circle. bolashoot
 * reports hits back through SendMessage: "Puntos" adds 4 points and "Choque" ends the round. While
 * the round runs, Update turns the central circle and the Giramiento object in opposite
 * directions. It also swaps which single obstacle ring is active as the score grows. Choque stamps
 * tiempoover, and 1.3 seconds later Update counts the death, saves any new best score, opens the
 * game-over menu and shows an interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorshoottheball : MonoBehaviour
{
    public GameObject jugador;
    public bool Iniciado;
    /// <summary>
    /// Seconds since level load at which the round ended, and 0 while playing. Once it is set,
    /// Disparar, Choque, scoring and the spinning all stop.
    /// </summary>
    float tiempoover;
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
    public GameObject Boladisparar;
    public GameObject CirculoCentral;
    public GameObject CirculoObstaculo1;
    public GameObject CirculoObstaculo2;
    public GameObject CirculoObstaculo3;
    public GameObject CirculoObstaculo4;
    public GameObject Giramiento;
    /// <summary>
    /// Degrees per second for the central circle. The Giramiento object turns at VelocidadExterior
    /// in the opposite direction.
    /// </summary>
    public float velocidadCentral;
    public float VelocidadExterior;
    int muertesicasdesbloqueo;
    public Text texto1;
    public Text texto2;

    // Start is called before the first frame update
    void Start()
    {
        // timeScale is global and survives scene loads, so this clears a pause carried over from
        // another scene.
        Time.timeScale = 1f;
        Screen.orientation = ScreenOrientation.Portrait;

        // authenticate user:
        if (!UnityEngine.Social.localUser.authenticated)
        {
            UnityEngine.Social.localUser.Authenticate((bool success) => //aqui conecta con GPG
            {
            });
        }
        // Mute state: 0 means sound on, and a missing key reads as 0. Update reads it again every
        // frame.
        mute = PlayerPrefs.GetInt("Mute");
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaShoottheball");
    }

    // Update is called once per frame
    void Update()
    {
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaShoottheball");
        if (Textopuntos.gameObject.activeInHierarchy)
        {
            Textopuntos.text = puntuacion.ToString();
            texto1.text = puntuacionMaxima.ToString();
        }
        if (puntosover.gameObject.activeInHierarchy)
        {
            puntosover.text = puntuacion.ToString();
            texto2.text = puntuacionMaxima.ToString();
        }
        mute = PlayerPrefs.GetInt("Mute");
        // Example: if Choque runs at 20.0 s, the end work runs once at 21.3 s. After that, the
        // now-active menuover blocks it from repeating.
        if (Time.timeSinceLevelLoad >= tiempoover + 1.3f && tiempoover != 0f&&!menuover.activeInHierarchy)
        {
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Sover);
            }
            muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
            muertesicasdesbloqueo++;
            PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);
            puntuacionMaxima = PlayerPrefs.GetInt("MaximaShoottheball");
            // Only a strictly higher score is reported and saved.
            if (puntuacion > puntuacionMaxima)
            {
                UnityEngine.Social.ReportScore(puntuacion, "LEADERBOARD_ID_SHOOTTHEBALL", (bool success) =>
                {
                });
                PlayerPrefs.SetInt("MaximaShoottheball", puntuacion);
            }
            menuover.SetActive(true);
            admob.ShowInterstitial();
        }
        if (mute == 0)
        {
            // Music only starts between Iniciar and the end of the round, so the Stop in Choque
            // stays in effect.
            if (!Musica.GetComponent<AudioSource>().isPlaying && Iniciado && tiempoover == 0)
            {
                Musica.GetComponent<AudioSource>().Play();
            }
        }
        else if (mute == 1)
        {
            if (Musica.GetComponent<AudioSource>().isPlaying)
            {
                Musica.GetComponent<AudioSource>().Pause();
            }
        }
        // Spinning and ring changes only happen between Iniciar and the end of the round, so the
        // board freezes in place when Choque runs.
        if (Iniciado&&tiempoover==0)
        {
            // Rotate takes degrees, so scaling by deltaTime turns velocidadCentral into a rate per
            // second that does not depend on frame rate. Vector3.back on the next line spins the
            // other way.
            CirculoCentral.transform.Rotate(Vector3.forward * Time.deltaTime * velocidadCentral);
           Giramiento.transform.Rotate(Vector3.back * Time.deltaTime *VelocidadExterior);
            // Exactly one ring is active at a time. At 4 points per hit, the 25th hit reaches 100
            // and switches to ring 2, and the 50th reaches 200 for ring 3. The 88th hit reaches
            // 352 for ring 4, because 87 hits give only 348.
            if (puntuacion >= 0 && puntuacion < 100)
            {
                CirculoObstaculo1.SetActive(true);
                CirculoObstaculo2.SetActive(false);
                CirculoObstaculo3.SetActive(false);
                CirculoObstaculo4.SetActive(false);
            }
            else if (puntuacion >= 100 && puntuacion < 200)
            {
                CirculoObstaculo1.SetActive(false);
                CirculoObstaculo2.SetActive(true);
                CirculoObstaculo3.SetActive(false);
                CirculoObstaculo4.SetActive(false);
            }
            else if (puntuacion >= 200 && puntuacion < 350)
            {
                CirculoObstaculo1.SetActive(false);
                CirculoObstaculo2.SetActive(false);
                CirculoObstaculo3.SetActive(true);
                CirculoObstaculo4.SetActive(false);
            }
            else if (puntuacion >= 350)
            {
                CirculoObstaculo1.SetActive(false);
                CirculoObstaculo2.SetActive(false);
                CirculoObstaculo3.SetActive(false);
                CirculoObstaculo4.SetActive(true);
            }
        }
        if (UnityEngine.Social.localUser.authenticated)
        {
            // Progress is sent every frame while the score is inside a band. At 4 points per hit,
            // the 200..299 band covers 25 hits, so it cannot be jumped over.
            if (puntuacion >= 200 && puntuacion < 300)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_SHOOTTHEBALL_200", 100.0, (bool success) =>
                {
                });
            }
            else if (puntuacion >= 600 && puntuacion < 700)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_SHOOTTHEBALL_600", 100.0, (bool success) =>
                {
                });
            }
        }
    }
    /// <summary>
    /// Spawns a ball at the central circle's position with its current rotation, so each ball
    /// starts lined up with the circle's angle at the moment of firing. Input is ignored before
    /// Iniciar or after the round ends.
    /// </summary>
    void Disparar()

    {
        if (Iniciado&&tiempoover==0)
        {
            Instantiate(Boladisparar, CirculoCentral.transform.position, CirculoCentral.transform.rotation);
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Smovimiento);
            }
        }
    }
    public void Iniciar()
    {
        Iniciado = true;
    }
    void Choque()
    {
        // This guard makes the end run only once, even if several balls report Choque, and it
        // ignores any hit that comes before the round starts.
        if (Iniciado&&tiempoover==0)
        {
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Smuerte);
            }
            puntospuntos.SetActive(false);
            pausaboton.SetActive(false);
            tiempoover = Time.timeSinceLevelLoad;
            Musica.GetComponent<AudioSource>().Stop();
        }
    }
    public void Reiniciar()
    {
        SceneManager.LoadScene("shoottheball");
    }
    public void Menu()
    {
        SceneManager.LoadScene("menu");
    }
    public void Pausar()
    {
        Time.timeScale = 0f;
    }
    public void Despausar()
    {
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Flips the stored mute flag between 0 and 1. Any other stored value is left as it is.
    /// </summary>
    void Mutear()
    {
        mute = PlayerPrefs.GetInt("Mute");
        if (mute == 0)
        {
            mute = 1;
            PlayerPrefs.SetInt("Mute", mute);
        }
        else if(mute == 1)
        {
            mute = 0;
            PlayerPrefs.SetInt("Mute", mute);
        }
    }
    void Puntos()
   {
        // Hits that arrive after the round has ended add nothing.
        if (tiempoover == 0)
        {
            puntuacion = puntuacion + 4;
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Spunto);
            }
        }
    }

}
