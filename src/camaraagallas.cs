using UnityEngine;

public class camaraagallas : MonoBehaviour {

    public GameObject jugador;
    public float Separacion = 3.5f;
    public float Velocidad = 2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        //desplazo la camara, basandome en la posicion del jugador
        if (transform.position.y < jugador.transform.position.y - 2 + Separacion)
        {
            // The camera only ever moves up, at a fixed speed, while it sits below the player's
            // height plus Separacion minus 2; a falling player is never followed down.
            transform.Translate(Vector3.up * Velocidad  *  Time.deltaTime);

        }
	}
}
