using UnityEngine;

/// <summary>
/// Shield block: any player or enemy shot destroys both the shot and this block.
/// </summary>
public class bloqueescudo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        // One hit per block; there is no health.
        if(other.tag=="bala"||other.tag == "disparoenemigo")
        {
            Destroy(other.gameObject);
            Destroy(gameObject);
        }
    }
}
