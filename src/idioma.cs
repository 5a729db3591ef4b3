using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows English when the saved language is 0 and Spanish when it is 1; other values leave the text
/// unchanged.
/// </summary>
public class idioma : MonoBehaviour {
	private int Idiomaseleccionado;
	public Text Texto;
	public string TextoIngles;
	public string TextoEspanyol;
	// Use this for initialization
	void Start () {
		Idiomaseleccionado=PlayerPrefs.GetInt("IdiomaSeleccionado");
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame so a language change applies without reloading.
		Idiomaseleccionado=PlayerPrefs.GetInt("IdiomaSeleccionado");
		if(Idiomaseleccionado==0){
			Texto.text=TextoIngles;
		}else if (Idiomaseleccionado==1){
			Texto.text=TextoEspanyol;
		}
	}
}
