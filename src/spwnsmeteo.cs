/*
 * Every intervalo seconds, spawns one of two prefabs at this object's position. n is 0, 1 or 2, so
 * objeto1 appears two times in three and objeto2 one time in three.
 */
using UnityEngine;

public class spwnsmeteo : MonoBehaviour {
	public float intervalo = 3f;
	private float tiempocreado;
	public GameObject objeto1;
	public GameObject objeto2;
	
	void Start () {
		
	}
	
	void Update () {
		if(Time.timeSinceLevelLoad >= tiempocreado + intervalo){		
			int n = Random.Range(0,3);
			
			
			if(n == 0 || n == 1){
				Instantiate(objeto1, transform.position, objeto1.transform.rotation);
			}
			
			if(n == 2 || n == 3){
				Instantiate(objeto2, transform.position, objeto2.transform.rotation);
			}
			
						
			tiempocreado = Time.timeSinceLevelLoad;
		}
	}
}
