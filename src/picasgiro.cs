using UnityEngine;

/// <summary>
/// Scrolls downward at velocidad once started, stopping on the controller's parar message.
/// </summary>
public class picasgiro : MonoBehaviour {
	private bool iniciado;
	public float velocidad=1;
	public GameObject controlador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(iniciado==true){
		transform.Translate(Vector3.down * Time.deltaTime * velocidad);
		}
	}
	void iniciar(){
	iniciado=true;
	}
	void parar(){
	iniciado=false;
	}
}
