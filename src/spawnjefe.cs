using UnityEngine;

/// <summary>
/// Spawns a boss once every four broken rows, then resets the count.
/// </summary>
public class spawnjefe : MonoBehaviour {
	
	public GameObject jefe;
	private int Contador;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Contador == 4)
		{
			Instantiate (jefe, transform.position, jefe.transform.rotation);
			Contador = 0;
		}
	}
	void FilaRota ()
	{
		Contador = Contador + 1;
	}
}
