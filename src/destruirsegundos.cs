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
		if (Time.timeSinceLevelLoad >= creado + Segundos)
		{
			Destroy(gameObject);
		}
	}
}
