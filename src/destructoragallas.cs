using UnityEngine;

/// <summary>
/// A trigger that removes platforms passing through it and ends the run if the player touches it.
/// </summary>
public class destructoragallas : MonoBehaviour {

    public GameObject controlador;
    
	void Start ()
    {
	
	}
	
	
	void Update()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        //si encuentra una plataforma le destruyo
        if (other.tag == "plataforma")
        {
            Destroy(other.gameObject);
        }
        else if (other.tag == "jugador")//si no si es el jugador
        {
            controlador.GetComponent<controladoragallas>().SendMessage("Choque");
            
        }
    }
}
