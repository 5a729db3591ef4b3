/*
 * Each frame, moves this object onto Objetivo's position, following x only or both x and y. It can
 * optionally stay Distacia units lower in x than the target. It follows until Paramiento freezes
 * it in place.
 */
using UnityEngine;

public class seguirSencillo : MonoBehaviour
{
    public GameObject Objetivo;
    public bool vertical;
    bool parado;
    public bool distancia;
    public float Distacia = 100;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once Paramiento runs, following stops for good; nothing resets parado.
        if (!parado)
        {
            // Horizontal mode follows x only and keeps this object's own y. Vertical mode follows
            // both x and y. z is never taken from the target.
            if (!vertical)
            {
                if (!distancia)
                {
                    Vector3 position = new Vector3(Objetivo.transform.position.x, transform.position.y, transform.position.z);
                    transform.position = position;
                }
                else if (distancia)
                {
                    // Example: a target at x 500 with Distacia 100 puts this object at x 400.
                    Vector3 position = new Vector3(Objetivo.transform.position.x - Distacia, transform.position.y, transform.position.z);
                    transform.position = position;
                }
            }
            else if (vertical)
            {
                if (!distancia)
                {
                    Vector3 position = new Vector3(Objetivo.transform.position.x, Objetivo.transform.position.y, transform.position.z);
                    transform.position = position;
                }
                else if (distancia)
                {
                    Vector3 position = new Vector3(Objetivo.transform.position.x - Distacia, Objetivo.transform.position.y, transform.position.z);
                    transform.position = position;
                }
            }
        }
    }
    /// <summary>
    /// Stops all following, and the object keeps its last position.
    /// </summary>
    void Paramiento()
    {
        parado = true;
    }
}
