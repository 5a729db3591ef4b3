/*
 * Spawns monster here each time a random interval between intervalo1 and intervalo2 elapses, but
 * only while controladorknightdragon's Iniciado is set; each spawn draws a new interval.
 */
using UnityEngine;

public class spawnk : MonoBehaviour {

	public GameObject control;
	public GameObject monster;
	public float intervalo1;
	public float intervalo2;
	private float intervalo;
	private float tiempocreado;
	private bool iniciado;
	// Use this for initialization
	void Start () {
	intervalo=Random.Range(intervalo1,intervalo2);
	}
	
	// Update is called once per frame
	void Update () {
	iniciado=control.GetComponent<controladorknightdragon>().Iniciado;
		// Measured from tiempocreado, zero until the first spawn.
		if(Time.timeSinceLevelLoad>=tiempocreado+intervalo && iniciado==true){
		Instantiate(monster, transform.position, monster.transform.rotation);
		tiempocreado=Time.timeSinceLevelLoad;
		intervalo=Random.Range(intervalo1,intervalo2);
		}
	}
}
