/*
 * Spawns copies of zombie at this object's position while the zombie controller reports Iniciado.
 * After each spawn it waits a random interval between intervalo1 and intervalo2, and the first
 * wait is counted from level start.
 */
using UnityEngine;

public class spawnzombie : MonoBehaviour {

	public GameObject zombie;
	public GameObject control;
	private float intervalo;
	public float intervalo1;
	public float intervalo2;
	private float tiempocreado;
	private bool iniciado;

	// Use this for initialization
	void Start () {
		intervalo = Random.Range(intervalo1, intervalo2);
	}
	
	// Update is called once per frame
	void Update () {
		iniciado = control.GetComponent<controladortopdownzombie>().Iniciado;

		if(Time.timeSinceLevelLoad >= tiempocreado + intervalo && iniciado) {
			Instantiate(zombie, transform.position, zombie.transform.rotation); 
			intervalo = Random.Range(intervalo1, intervalo2);
			tiempocreado = Time.timeSinceLevelLoad;
		}
	}
}
