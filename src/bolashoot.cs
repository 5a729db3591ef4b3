using UnityEngine;

/// <summary>
/// Shot ball: scores on "food", ends the round on "Enemigo", and is destroyed either way.
/// </summary>
public class bolashoot : MonoBehaviour
{
    GameObject controlador;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Found by name each frame; a hit before the first Update would find it null.
        controlador = GameObject.Find("controlador");
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="food")
        {
            controlador.GetComponent<controladorshoottheball>().SendMessage("Puntos");
            Destroy(gameObject);
        }
        else if(other.tag=="Enemigo")
        {
            controlador.GetComponent<controladorshoottheball>().SendMessage("Choque");
            Destroy(gameObject);
        }
    }
}
