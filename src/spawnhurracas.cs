using UnityEngine;

/// <summary>
/// Spawns enemies at this object's position once the player reaches height 75, with a random gap of
/// 1.9 to 3.7 seconds between them.
/// </summary>
public class spawnhurracas : MonoBehaviour {

    public GameObject jugador;
    public GameObject burraca;
    private float tiempocreado;
    private float intervalo;
        
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        //empieza a mitad de partida
        if(jugador.transform.position.y >= 75)
        {
            //miro si hace mucho rato que no se crean
            if(Time.timeSinceLevelLoad >= tiempocreado + intervalo)
            {
                //ahora las creo
                Instantiate(burraca, transform.position, transform.rotation);

                //le doy un tiempo de paro entre generaciones
                intervalo = Random.Range(1.9f, 3.7f);

                //guardo su tiempo de creacion
                tiempocreado = Time.timeSinceLevelLoad;
            }
        }
	}
}
