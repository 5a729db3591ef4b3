/*
 * Scrolls the Fondo material's texture horizontally from IniciarParallax until parar. The offset
 * wraps at 1, so velocidad 0.5 after 3 s gives 1.5 % 1 = 0.5.
 */
using UnityEngine;

public class fondo : MonoBehaviour {

	public float velocidad = 1.0f;
	public GameObject Fondo;
	private float Tiempoinicio;
	private bool parado;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Tiempoinicio != 0 && parado == false) {
			Fondo.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 ((Time.time - Tiempoinicio) * velocidad % 1, 0f); 
		}
	}

	private void IniciarParallax(){
		Tiempoinicio = Time.time;
	}
	private void parar(){
		parado = true;
	}

}
