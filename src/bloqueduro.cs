using UnityEngine;

/// <summary>
/// A brick that takes three hits: its sprite changes at two and one lives left, and at zero it
/// spawns particles, sends mensaje to the controller and is destroyed.
/// </summary>
public class bloqueduro : MonoBehaviour
{

    public string mensaje;
    public Sprite sp1;
    public Sprite sp2;
    public GameObject efectoParticulas;

    private int vida = 3;
    private GameObject controlador;


    // Update is called once per frame
    void Update()
    {
        // Found by name each frame; the object controlador needs a controladorarkanoid component
        // before the last hit.
        controlador = GameObject.Find("controlador");
    }


    void OnCollisionEnter()
    {

        // Every collision of any kind costs one life.
        vida = vida - 1;


        //si ya no le quedan vidas 
        if (vida <= 0)
        {
            Instantiate(efectoParticulas, this.transform.position, Quaternion.identity);

            //aviso al control con el mensaje del bloque
            controlador.GetComponent<controladorarkanoid>().SendMessage(mensaje);

            //le mato
            Destroy(gameObject);

			transform.SetParent(null);

        }
        else if (vida == 2)//dependiendo de las vidas le cambio a una apariencia de menos solidez
        {
            GetComponent<SpriteRenderer>().sprite = sp2;
        }
        else if (vida == 1)
        {
            GetComponent<SpriteRenderer>().sprite = sp1;
        }
    }
}
