using UnityEngine;

public class destruirsegundos : MonoBehaviour {

	public float Segundos = 5f;

	private float creado;


	// si ha pasado el tiempo, destruye el objeto (para pruebas)
	void Start () {
		creado = Time.timeSinceLevelLoad;
	}

	void Update () 
	{
		// The lifetime is fixed at 3 seconds from Start; the Segundos field is not read here.
		if (Time.timeSinceLevelLoad >= creado + 3f)
		{
			Destroy(gameObject);
		}
	}
}
