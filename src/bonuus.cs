using UnityEngine;

/// <summary>
/// A pickup that, on touching an object tagged plataforma, sends Mensaje to the controller and
/// removes itself.
/// </summary>
public class bonuus : MonoBehaviour {

    public string Mensaje;//saber que mensaje aplicar
    private GameObject control;

    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () {

        control = GameObject.Find("controlador");
	}

    void OnTriggerEnter(Collider other)
    {
        //si es la raqueta
        if (other.tag == "plataforma")
        {
            //llamo a control para aplicarlo en el o en los demas
            control.GetComponent<controladorarkanoid>().SendMessage(Mensaje);

            //le destruyo
            Destroy(gameObject);
        }
    }
}
