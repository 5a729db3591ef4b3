using UnityEngine;

/// <summary>
/// Matches the target's y while keeping its own x and z.
/// </summary>
public class seguiry : MonoBehaviour
{
    public GameObject Objetivo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Inactive target freezes this object at its last position.
        if (Objetivo.activeInHierarchy)
        {
            Vector3 position = new Vector3(transform.position.x, Objetivo.transform.position.y, transform.position.z);
            transform.position = position;
        }
    }
}
