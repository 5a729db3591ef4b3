/*
 * Keeps score, music and game-over bookkeeping for the snake scene. The scene starts frozen with
 * timeScale 0, and Iniciar both unfreezes it and sets Iniciado. This class does not stamp the end
 * of a round itself. Update notices when menuover has become active and, guarded by controlover,
 * runs the end path once: over sound, Choque to hide the HUD and stop music, death count,
 * best-score save and interstitial. Puntos, Puntos2 and Puntos3 add 1, 2 and 3 points.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controladorsnake : MonoBehaviour
{
    
    public bool Iniciado;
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
    
    public AudioClip Sover;
    /// <summary>
    /// Set on the first frame menuover is seen active, so the end-of-round work runs only a single
    /// time.
    /// </summary>
    bool controlover;
    int muertesicasdesbloqueo;
    public Text texto1;
    public Text texto2;
    // Start is called before the first frame update
    void Start()
    {
        Screen.orientation = ScreenOrientation.Landscape;
        // The scene stays frozen until Iniciar sets timeScale back to 1.
        Time.timeScale = 0f;
        // authenticate user:
        if (!UnityEngine.Social.localUser.authenticated)
        {
            UnityEngine.Social.localUser.Authenticate((bool success) => //aqui conecta con GPG
            {
            });
        }
        mute = PlayerPrefs.GetInt("Mute");
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaSnake");
    }

    // Update is called once per frame
    void Update()
    {
        puntuacionMaxima = PlayerPrefs.GetInt("MaximaSnake");
        if (Textopuntos.gameObject.activeInHierarchy)
        {
            Textopuntos.text = puntuacion.ToString();
            texto1.text= puntuacionMaxima.ToString();
        }
        if (puntosover.gameObject.activeInHierarchy)
        {
            puntosover.text = puntuacion.ToString();
            texto2.text = puntuacionMaxima.ToString();
        }
        mute = PlayerPrefs.GetInt("Mute");
        // Example: if the menu opens with 57 points and the stored best is 40, this block runs
        // once, reports 57 to the leaderboard and saves it.
        if (menuover.activeInHierarchy&&!controlover)
        {
            if (mute == 0)
            {
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().PlayOneShot(Sover);
            }
            controlover = true;
            // Choque only hides the HUD and stops the music here, because the menu is already open
            // at this point.
            Choque();
            muertesicasdesbloqueo = PlayerPrefs.GetInt("MuertesTotales");
            muertesicasdesbloqueo++;
            PlayerPrefs.SetInt("MuertesTotales", muertesicasdesbloqueo);
            puntuacionMaxima = PlayerPrefs.GetInt("MaximaSnake");
            if (puntuacion > puntuacionMaxima)
            {
                UnityEngine.Social.ReportScore(puntuacion, "LEADERBOARD_ID_SNAKE", (bool success) =>
                {
                });
                PlayerPrefs.SetInt("MaximaSnake", puntuacion);
            }
            admob.ShowInterstitial();
        }
        if (mute == 0)
        {
            // Music only starts while the game-over menu is closed, so the Stop in Choque is not
            // undone on the next frame.
            if (!Musica.GetComponent<AudioSource>().isPlaying && Iniciado&&!menuover.activeInHierarchy)
            {
                Musica.GetComponent<AudioSource>().Play();
            }
        }
        else if (mute == 1)
        {
            if(Musica.GetComponent<AudioSource>().isPlaying)
            {
                Musica.GetComponent<AudioSource>().Pause();
            }
        }
        if (UnityEngine.Social.localUser.authenticated)
        {
            // Progress is sent every frame while the score is inside a band. With gains of 1 to 3
            // points, no single gain can step over the 100..119 band.
            if (puntuacion >= 100&&puntuacion<120)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_SNAKE_100", 100.0, (bool success) =>
                {
                });
            }
            else if (puntuacion >= 200 && puntuacion <240)
            {
                UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_SNAKE_200", 100.0, (bool success) =>
                {
                });
            }
        }
    }
    public void Iniciar()
    {
        Iniciado = true;
        // This undoes the timeScale of 0 set in Start, and it is the only place in this class that
        // starts time running.
        Time.timeScale = 1f;
    }
    void Choque()
    {
        puntospuntos.SetActive(false);
        pausaboton.SetActive(false);
        Musica.GetComponent<AudioSource>().Stop();
    }
    public void Reiniciar()
    {
        SceneManager.LoadScene("GameScene");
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
        else if (mute == 1)
        {
            mute = 0;
            PlayerPrefs.SetInt("Mute", mute);
        }
    }
    /// <summary>
    /// Adds 1 point and plays the point sound. Puntos2 and Puntos3 below differ only in adding 2
    /// and 3.
    /// </summary>
    void Puntos()
    {

        puntuacion = puntuacion +1;
        if (mute == 0)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().PlayOneShot(Spunto);
        }
    }
    void Puntos2()
    {

        puntuacion = puntuacion + 2;
        if (mute == 0)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().PlayOneShot(Spunto);
        }
    }
    void Puntos3()
    {

        puntuacion = puntuacion + 3;
        if (mute == 0)
        {
            GetComponent<AudioSource>().loop = false;
            GetComponent<AudioSource>().PlayOneShot(Spunto);
        }
    }


}
