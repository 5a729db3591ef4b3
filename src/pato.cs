/*
 * Moves a duck at a fixed velocity and handles it being shot. On a bullet hit it tells the
 * "controlador" object to score, spawns an explosion and may drop an ammo pickup, then destroys
 * both the bullet and itself.
 */
using UnityEngine;

public class pato : MonoBehaviour
{
    bool muerto;
    GameObject control;
    public GameObject explosion;
    public GameObject balas;
    public float VelocidadX;
    public float VelocidadY;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        control = GameObject.Find("controlador");
        GetComponent<Rigidbody>().velocity = new Vector3(VelocidadX, VelocidadY, 0f);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "bala"&&!muerto)
        {
            // This is set first so that a second bullet touching the duck in the same frame cannot
            // score it twice.
            muerto = true;
            control.GetComponent<controladorpatos>().SendMessage("Puntos");
            Instantiate(explosion,transform.position, explosion.transform.rotation);
            Balas();
            Destroy(other.gameObject);
            Destroy(gameObject);
        }
    }
    void Balas()
    {
        // Integer Random.Range excludes 4, so the value is 0..3, and 1 or 3 gives a drop: a 2-in-4
        // chance.
        int aleatorio = Random.Range(0, 4);
        if(aleatorio==1||aleatorio==3)
        {
            Instantiate(balas, transform.position, balas.transform.rotation);
        }
    }
}
