/*
 * Moves the block sideways every Intervalo seconds once the game is started, in a repeating left,
 * centre, right, centre cycle.
 */
using UnityEngine;

public class movimientobloque : MonoBehaviour {

	public float Intervalo = 1f;
	private float TiempoMovimiento;
	private Vector3 PosicionCentral;
	private Vector3 PosicionIzquierda;
	private Vector3 PosicionDerecha;
	private int posicion;
	private bool iniciado;
	private GameObject control;
	// Use this for initialization
	void Start () 
	{
		PosicionCentral = transform.position;
		// Both side positions are fixed 3 units from the position at Start, so a later move of the
		// block does not shift the cycle.
		PosicionDerecha = new Vector3 (transform.position.x + 3f, transform.position.y, transform.position.z);
		PosicionIzquierda = new Vector3 (transform.position.x - 3f, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
		control = GameObject.Find ("controlador");
		iniciado = control.GetComponent<controladorinvaders> ().Iniciado;
		// TiempoMovimiento starts at zero, so the first step can happen on the first started
		// frame. For example, with Intervalo 1, it then steps once per second.
		if (Time.timeSinceLevelLoad >= TiempoMovimiento + Intervalo && iniciado == true)
		{
			if (posicion == 0)
			{
				transform.position = PosicionIzquierda;
				posicion = 1;
			}
			else if (posicion == 1)
			{
				transform.position = PosicionCentral;
				posicion = 2;
			}
			else if (posicion == 2)
			{
				transform.position = PosicionDerecha;
				posicion = 3;
			}
			else if (posicion == 3)
			{
				transform.position = PosicionCentral;
				posicion = 0;
			}
			TiempoMovimiento = Time.timeSinceLevelLoad;
		}
	}
}
