using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu: each unlocked botonjuego sends the name of one of these methods, which loads that
/// game's scene. Ingles and Espanyol store the language that idioma shows.
/// </summary>
public class controladormenu : MonoBehaviour {

	public void Agallas(){
		SceneManager.LoadScene ("agallas");
	}
	public void Arkanoid(){
		SceneManager.LoadScene ("Nivel01");
	}
	public void Asteroids(){
		SceneManager.LoadScene ("asteroid");
	}
	public void Ballmatch(){
		SceneManager.LoadScene ("ballmatch");
	}
	public void Bird(){
		SceneManager.LoadScene ("splashbird");
	}
	public void Cerradura(){
		SceneManager.LoadScene ("cerradura");
	}
	public void Color(){
		SceneManager.LoadScene ("colorswipe");
	}
	public void Droppydots(){
		SceneManager.LoadScene ("droppydots");
	}
	public void Flappybird(){
		SceneManager.LoadScene ("flappybird");
	}
	public void Geometry(){
		SceneManager.LoadScene ("geometryjump");
	}
	public void Giroscopio(){
		SceneManager.LoadScene ("giroscopio");
	}
	public void Invaders(){
		SceneManager.LoadScene ("spaceinvaders");
	}
	public void Patos(){
		SceneManager.LoadScene ("patos");
	}
	public void Shoottheball(){
		SceneManager.LoadScene ("shoottheball");
	}
	public void Snake(){
		SceneManager.LoadScene ("GameScene");
	}
	public void Spacejump(){
		SceneManager.LoadScene ("spacejump");
	}
	public void Springpong(){
		SceneManager.LoadScene ("springpong");
	}
	// idioma shows English at 0 and Spanish at 1.
	public void Ingles(){
		PlayerPrefs.SetInt ("IdiomaSeleccionado", 0);
	}
	public void Espanyol(){
		PlayerPrefs.SetInt ("IdiomaSeleccionado", 1);
	}
}
