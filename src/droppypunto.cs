using UnityEngine;

public class droppypunto : MonoBehaviour {

	//metodo de velocidad del punto de forma vertical
	public float velocity = 3f;
	//controlador
	private GameObject control;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	//manera de realizar movimiento vertical
	void Update () 
	{
		transform.Translate (Vector3.down * Time.deltaTime * velocity);
		// The controller is looked up by the name "controlador" every frame, so a collision in the
		// very first frame before Update would find it null.
		control = GameObject.Find ("controlador");
	}
	//deteccion de una colision, con un jugador, o fallo
	void OnTriggerEnter(Collider other)
	{
		// A match is decided by equal tags, so the player's tag must be changed to the dot's
		// colour for a catch to count.
		if (other.tag == tag) //toma el tipo de punto y comprueba si es algo con el color del punto == punto, en caso de que sea llama al controlador y envía un mensaje para implementar puntuacion y el punto se destruye
		{
			control.GetComponent<controladordroppydots>().SendMessage("Puntos");
			Destroy (gameObject);
		} 
		else if (other.tag != tag) //toma el tipo de punto y comprueba si es algo con el color del punto == punto, en caso de que el jugador cambie de color, no se destruye y manda un mensaje al controlador de choque
		{
			control.GetComponent<controladordroppydots>().SendMessage("Choque");
			// On a mismatch the dot stops falling and stays in place instead of being destroyed.
			velocity = 0.0f;
		}
	}
}
