using UnityEngine;

public class colisionagallas : MonoBehaviour {

    public GameObject controlador;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "plataforma")
        {
            // Goes through SendMessage, so SueloTocado can stay private on the controller.
            controlador.GetComponent<controladoragallas>().SendMessage("SueloTocado");
        }
    }

}
