/*
 * Spawns one of four prefabs at one of two points, only while the controladorballmatch round is
 * started and not over. The interval is drawn once in Start, so every wait in a scene has the same
 * length. tiempocreado starts at 0, so if intervalo has passed before the round starts, the first
 * spawn comes at once.
 */
using UnityEngine;

public class spawnballmatch : MonoBehaviour {
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject p1;
	public GameObject p2;
	private float intervalo;
	private float tiempocreado;
	public float minimo;
	public float maximo;
	public GameObject controlador;
	private float tiempoover;
	private bool iniciado;
	
	
	
	void Start () {
		intervalo = Random.Range(minimo, maximo);
	}
	
	void Update () {
		iniciado = controlador.GetComponent<controladorballmatch>().Iniciado;
		tiempoover = controlador.GetComponent<controladorballmatch>().tiempoover;
		
		if(iniciado == true){
			if(tiempoover == 0){
				if(Time.timeSinceLevelLoad >= tiempocreado + intervalo){
					Spawmear();
					tiempocreado = Time.timeSinceLevelLoad;
				}
			}
		}
	}
	
	void Spawmear(){
		// The integer overloads exclude the upper bound, giving n in 0 to 11 and n1 in 0 to 3.
		int n = Random.Range(0,12);
		int n1 = Random.Range(0,4);
		// Even n1 picks p1 and odd n1 picks p2, while n mod 4 picks the prefab. For example, n = 9
		// with n1 = 3 spawns b2 at p2. Every prefab and point is equally likely.
		if(n1 == 0 || n1 == 2){
			if(n == 0 || n == 4 || n == 8){
				Instantiate(b1, p1.transform.position, b1.transform.rotation);
			}else if(n == 1  || n == 5 || n == 9){
				Instantiate(b2, p1.transform.position, b2.transform.rotation);
			}else if(n == 2 || n == 6 || n == 10){
				Instantiate(b3, p1.transform.position, b3.transform.rotation);
			}else if(n == 3 || n == 7 || n == 11){
				Instantiate(b4, p1.transform.position, b4.transform.rotation);
			}
		}else if(n1 == 1 || n1 == 3){
			if(n == 0 || n == 4 || n == 8){
				Instantiate(b1, p2.transform.position, b1.transform.rotation);
			}else if(n == 1  || n == 5 || n == 9){
				Instantiate(b2, p2.transform.position, b2.transform.rotation);
			}else if(n == 2 || n == 6 || n == 10){
				Instantiate(b3, p2.transform.position, b3.transform.rotation);
			}else if(n == 3 || n == 7 || n == 11){
				Instantiate(b4, p2.transform.position, b4.transform.rotation);
			}
		}
	}
}
