/*
 * Sets the launch velocity of a thrown ball and then steers it sideways. On its first frame it
 * takes its starting velocity from the controladorbowling component on the object named
 * controlador. On every frame after that, it sets the x velocity from the current vertical speed,
 * pushing away from x = 0. A trigger tagged food overrides the x and z velocity.
 */
using UnityEngine;

public class bolabolo : MonoBehaviour {
	private GameObject controlador;
	private bool fuerza;
		
	void Start () {
		
	}
	
	void Update () {
		controlador = GameObject.Find("controlador");
		// fuerza starts false, so the launch velocity is applied on the first Update only. Later
		// frames leave the speed to physics and to the steering below.
		if(fuerza == false){
			Vector3 dir = controlador.GetComponent<controladorbowling>().FuerzaLanzamiento;
			// A forward component of 30 or less becomes 20. For example, a launch z of 25 becomes
			// 20, while 45 is kept, so z always ends at 20 or above 30.
			if(dir.z <= 30){
				dir.z = 20;
			}
			GetComponent<Rigidbody>().velocity = dir;
			fuerza = true;
		}
		
		// The sign of x picks the direction, and the band of y speed picks the size, which grows
		// as y speed falls. For example, x = 2 with a y speed of 55 gives an x velocity of 0.3,
		// and a y speed of 10 gives 1. At 67 or above, x velocity is left as it is.
		if(transform.position.x >= 0){
			if(GetComponent<Rigidbody>().velocity.y < 67 && GetComponent<Rigidbody>().velocity.y >= 60){
				GetComponent<Rigidbody>().velocity = new Vector3(0.06f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 60 && GetComponent<Rigidbody>().velocity.y >= 50){
				GetComponent<Rigidbody>().velocity = new Vector3(0.3f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 50 && GetComponent<Rigidbody>().velocity.y >= 40){
				GetComponent<Rigidbody>().velocity = new Vector3(0.5f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 40 && GetComponent<Rigidbody>().velocity.y >= 30){
				GetComponent<Rigidbody>().velocity = new Vector3(0.7f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 30){
				GetComponent<Rigidbody>().velocity = new Vector3(1f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}
		}else if(transform.position.x < 0){
			if(GetComponent<Rigidbody>().velocity.y < 67 && GetComponent<Rigidbody>().velocity.y >= 60){
				GetComponent<Rigidbody>().velocity = new Vector3(-0.06f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 60 && GetComponent<Rigidbody>().velocity.y >= 50){
				GetComponent<Rigidbody>().velocity = new Vector3(-0.3f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 50 && GetComponent<Rigidbody>().velocity.y >= 40){
				GetComponent<Rigidbody>().velocity = new Vector3(-0.5f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 40 && GetComponent<Rigidbody>().velocity.y >= 30){
				GetComponent<Rigidbody>().velocity = new Vector3(-0.7f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}else if(GetComponent<Rigidbody>().velocity.y < 30){
				GetComponent<Rigidbody>().velocity = new Vector3(-1f, GetComponent<Rigidbody>().velocity.y, GetComponent<Rigidbody>().velocity.z);
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "food"){
			// Keeps the current vertical speed and replaces only x and z.
			GetComponent<Rigidbody>().velocity = new Vector3(-1, GetComponent<Rigidbody>().velocity.y, 30f);
		}
	}
}
