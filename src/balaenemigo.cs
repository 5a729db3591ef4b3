using UnityEngine;

/// <summary>
/// Enemy shot: on touching the player it tells the controller on "controlador" to end the round.
/// </summary>
public class balaenemigo : MonoBehaviour
{
    GameObject control;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        control = GameObject.Find("controlador");
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "jugador")
        {
            // Needs a controladorinvaders on "controlador"; in other scenes this lookup returns
            // null.
            control.GetComponent<controladorinvaders>().SendMessage("Choque");
            Destroy(gameObject);
        }
    }
}
