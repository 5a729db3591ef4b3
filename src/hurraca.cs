using UnityEngine;

/// <summary>
/// A flying enemy that moves left at 3 units per second, ends the run on contact and removes itself
/// after 7 seconds.
/// </summary>
public class hurraca : MonoBehaviour {
    
    private GameObject controlador;
    private float tiempocreado;
	
	void Start ()
    {
        tiempocreado = Time.timeSinceLevelLoad;
    }
	
	// Update is called once per frame
	void Update () {

        // Looked up each frame by name, so the scene needs an object called controlador with
        // controladoragallas on it.
        controlador = GameObject.Find("controlador");

        //miro si hace mucho tiempo
        if(Time.timeSinceLevelLoad >= tiempocreado + 7)
            {
            Destroy(gameObject);
        }

        transform.Translate(Vector3.left * Time.deltaTime * 3);

    }


    void OnTriggerEnter(Collider other)
    {

        //si se choca con el jugador
        if (other.tag == "jugador")
        {
            controlador.GetComponent<controladoragallas>().SendMessage("Choque");
        }
    }


}
