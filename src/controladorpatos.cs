/*
 * Runs one duck-shooting round in landscape. pato reports each kill through SendMessage("Puntos"),
 * and spawnpatos reads the public Iniciado flag to know when to start spawning; this class counts
 * score and ammo and plays music and sounds. Choque marks the end of the round by stamping
 * tiempoover. Update then waits 1.3 seconds before it counts the death, saves any new best score,
 * opens the game-over menu and shows an interstitial. Mute state and the best score are read again
 * from PlayerPrefs every frame, so a toggle or save made elsewhere takes effect at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorpatos : MonoBehaviour
{
    public GameObject jugador;
    public bool Iniciado;
    /// <summary>
    /// Seconds since level load at which the round ended. It stays 0 while the round is running,
    /// and every end-of-round test in this class checks against that 0.
    /// </summary>
    float tiempoover;
    /// <summary>
    /// 0 plays sound and 1 mutes. It is read from the "Mute" key, which PlayerPrefs.GetInt returns
    /// as 0 when the key was never set.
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
    public GameObject enemigo;
    float tiempocreado;
    public admobScript admob;
    public AudioClip Spunto;
    public AudioClip Smuerte;
    public AudioClip Smovimiento;
    public AudioClip Sover;
    public AudioClip SonidoDisparo;
    public AudioClip SonidoSinbala;
    public AudioClip spato;
    public GameObject disparador;
    public GameObject bala;
    public Text textobalas;
    /// <summary>
    /// Makes the out-of-ammo end call Choque only once, because balas stays at 0 on every later
    /// frame.
    /// </summary>
    bool unavez;
    public GameObject balasbalas;
    public GameObject botondisparar;
    public GameObject joystick;
    int muertesicasdesbloqueo;
    public Text texto1;
    public Text texto2;
    float intervalo = 2f;
    /// <summary>
    /// Starting ammo. Each Disparar spends one, each RecogerBalas adds 7, and reaching 0 ends the
    /// round.
    /// </summary>
    int balas = 20;
    // Start is called before the first frame update
    void Start()
    {
        // timeScale is global and survives scene loads, so this clears any pause left over from
        // the menu or a previous round.
        Time.timeScale = 1f;
        Screen.orientation = ScreenOrientation.Landscape;
        // authenticate user:
        if (!UnityEngine.Social.localUser.authenticated)
        {
            UnityEngine.Social.localUser.Authenticate((bool success) => //aqui conecta con GPG
            {
            });
        }
        mute = PlayerPrefs.GetInt("Mute");
        puntuacionMaxima= PlayerPrefs.GetInt("MaximaPatos");
    }

    // Update is called once per frame
    void Update()
    {
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaPatos");
        if (Textopuntos.gameObject.activeInHierarchy)
        {
            Textopuntos.text= puntuacion.ToString();
            texto1.text= puntuacionMaxima.ToString();
        }
        if (puntosover.gameObject.activeInHierarchy)
        {
            puntosover.text = puntuacion.ToString();
            texto2.text= puntuacionMaxima.ToString();
        }
        if (textobalas.gameObject.activeInHierarchy)
        {
            textobalas.text = balas.ToString();
        }
        mute = PlayerPrefs.GetInt("Mute");
        // Example: if Choque runs at 12.0 s, this is true from 13.3 s on. Once menuover is active,
        // the check stops the block from running again.
        if (Time.timeSinceLevelLoad>= tiempoover+1.3f&&tiempoover!=0f&&!menuover.activeInHierarchy)
        {
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Sover);
            }
            muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
            muertesicasdesbloqueo++;
            PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);
            puntuacionMaxima = PlayerPrefs.GetInt("MaximaPatos");
            // The leaderboard is only sent a strictly higher score, so a tie keeps the stored
            // best.
            if (puntuacion > puntuacionMaxima)
            {
                UnityEngine.Social.ReportScore(puntuacion, "LEADERBOARD_ID_PATOS", (bool success) =>
                {
                });
                PlayerPrefs.SetInt("MaximaPatos", puntuacion);
            }
            menuover.SetActive(true);
            admob.ShowInterstitial();
        }
        if (mute == 0)
        {
            // Music only starts after Iniciar and while tiempoover is still 0, so the Stop in
            // Choque is not undone on the next frame.
            if (!Musica.GetComponent<AudioSource>().isPlaying && Iniciado&&tiempoover==0)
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
        // Running out of ammo is handled as a death and takes the same end path as being hit.
        if(balas<= 0&&!unavez)
        {
            Choque();
            unavez = true;
        }
        if (UnityEngine.Social.localUser.authenticated)
        {
            // Progress is sent on every frame while the score sits inside a band, not just once.
            // Because each kill adds 10, no single kill can skip past the 100..149 band.
            if (puntuacion >= 100&&puntuacion<150)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_PATOS_100", 100.0, (bool success) =>
                {
                });
            }
            else if (puntuacion >= 500 && puntuacion < 600)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_PATOS_500", 100.0, (bool success) =>
                {
                });
            }
        }
    }
    public void Iniciar()
    {
        Iniciado = true;
    }
    /// <summary>
    /// Begins the end of the round by hiding the HUD and the controls, stopping the music and
    /// stamping tiempoover. The menu itself appears 1.3 seconds later, from Update.
    /// </summary>
    void Choque()
    {
        if (mute == 0)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().PlayOneShot(Smuerte);
        }
        puntospuntos.SetActive(false);
        pausaboton.SetActive(false);
        joystick.SetActive(false);
        botondisparar.SetActive(false);
        balasbalas.SetActive(false);
        tiempoover = Time.timeSinceLevelLoad;
        Musica.GetComponent<AudioSource>().Stop();
    }
    public void Reiniciar()
    {
        SceneManager.LoadScene("patos");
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
        // A kill reported after the round has ended, such as from a bullet still in flight, scores
        // nothing.
        if (tiempoover == 0)
        {
            puntuacion = puntuacion + 10;
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(spato);
            }
        }

    }
    void Disparar()
    {
        // Firing before Iniciar does nothing. With no ammo left, only the empty-gun sound plays.
        if(balas>0&&Iniciado)
        {
            Instantiate(bala, disparador.transform.position, bala.transform.rotation);
            balas = balas - 1;
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(SonidoDisparo);
            }
        }
        else if(balas <= 0)
        {
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(SonidoSinbala);
            }
        }

    }
    /// <summary>
    /// Adds 7 bullets with no upper limit and reuses the Spunto point sound.
    /// </summary>
    void RecogerBalas()
    {
        balas = balas + 7;
        if (mute == 0)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().PlayOneShot(Spunto);
        }
    }
}
