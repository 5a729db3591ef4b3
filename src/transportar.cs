/*
 * When a jugador enters this trigger, sets one of its coordinates to posicion and keeps the
 * others. It moves y when horizontal is false and x when it is true.
 */
using UnityEngine;

public class transportar : MonoBehaviour {
	public float posicion;
	public bool horizontal;
		
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider Other){
		if(Other.tag ==  "jugador"){
			if(horizontal == false){
				Vector3 posi = new Vector3(Other.transform.position.x, posicion, Other.transform.position.z);
				Other.transform.position = posi;
			}else if(horizontal == true){
				Vector3 posi = new Vector3(posicion, Other.transform.position.y, Other.transform.position.z);
				Other.transform.position = posi;
			}
						
		}
	}
}
