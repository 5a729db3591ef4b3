/*
 * Raises this object at Velocidad per second while it sits below jugador's height plus Separacion;
 * it never descends.
 */
using UnityEngine;


	public class camaracube : MonoBehaviour {
		public GameObject jugador;
		public float Separacion=3.5f;
		public float Velocidad=3.5f;
		
		// Use this for initialization
		void Start () {
			
		}
				void Update () {
		if(transform.position.y<jugador.transform.position.y+Separacion){
		transform.Translate(Vector3.up * Velocidad * Time.deltaTime);
		}
		
		}
	}
