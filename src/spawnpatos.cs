/*
 * Spawns ducks at this object's position every intervalo seconds, once the controladorpatos round
 * has started.
 */
using UnityEngine;

public class spawnpatos : MonoBehaviour
{
    public GameObject pato1;
    public GameObject pato2;
    float tiempoCreado;
    public GameObject controlador;
    bool iniciado;
    public float intervalo = 3f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        iniciado = controlador.GetComponent<controladorpatos>().Iniciado;
        if (!iniciado)
        {
            // Holding the timer at the current time until the round starts makes the first duck
            // appear intervalo seconds after Iniciar, not at once.
            tiempoCreado = Time.timeSinceLevelLoad;
        }
        if (Time.timeSinceLevelLoad>= tiempoCreado+intervalo&&iniciado)
        {
            // Integer Random.Range gives 0..3, so 0 to 2 spawn pato1 and 3 spawns pato2, a 3-to-1
            // mix.
            int num = Random.Range(0, 4);
            if(num==0||num==1||num==2)
            Instantiate(pato1, transform.position, pato1.transform.rotation);
            else if(num == 3||num==4)
                Instantiate(pato2, transform.position, pato2.transform.rotation);
            tiempoCreado = Time.timeSinceLevelLoad;
        }
    }
}
