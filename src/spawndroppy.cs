/*
 * Spawns a random pickup every 1.6 s of level time while the droppy controller reports the round
 * as started and not over. Each spawn picks a side first, then one of that side's three spawn
 * points, then one of three prefabs. Iniciado and tiempoover are read fresh from the controller
 * every frame, so spawning stops as soon as a crash time is recorded.
 */
using UnityEngine;

public class spawndroppy : MonoBehaviour {
	public GameObject sp1;
	public GameObject sp2;
	public GameObject sp3;
	public GameObject sp4;
	public GameObject sp5;
	public GameObject sp6;
	public GameObject Punto1;
	public GameObject Punto2;
	public GameObject Rapido;
	public GameObject Punto3;
	private float intervalo1;
	private float intervalo2;
	/// <summary>
	/// Starts at 0, so the first spawn comes once the round has started and level time has reached
	/// 1.6 s.
	/// </summary>
	private float tiempocreado;
	private float tiempocreado1;
	public GameObject control;
	private bool iniciado;
	private float tiempoover;

	// Use this for initialization
	void Start () {
		intervalo1 = 1.6f;
	}
	
	// Update is called once per frame
	void Update () {
		iniciado = control.GetComponent<controladordroppydots> ().Iniciado;
		tiempoover = control.GetComponent<controladordroppydots> ().tiempoover;
		if (Time.timeSinceLevelLoad >= tiempocreado + intervalo1 && iniciado == true && tiempoover == 0)
		{
			// azlar is 0 to 2: values 0 and 2 go to CreacionPuntos2 (sp4 to sp6) and 1 goes to
			// CreacionPuntos (sp1 to sp3), a 2-in-3 versus 1-in-3 split.
			int azlar = Random.Range (0, 3);

			if (azlar == 0 || azlar == 2) {
				CreacionPuntos2 ();
			} 
			else if (azlar == 1 || azlar == 3) {
				CreacionPuntos ();
			}
			tiempocreado = Time.timeSinceLevelLoad;
		}
	}

	private void CreacionPuntos()
	{
		// azlar (0 to 8) picks the prefab, a third each. azlar1 (0 to 4) picks the point: 0 or 2
		// gives sp1, 1 gives sp2, and 3 or 4 gives sp3, so sp2 gets 1 in 5 and the others 2 in 5.
		int azlar = Random.Range (0, 9);
		int azlar1 = Random.Range (0, 5);

		if (azlar1 == 0 || azlar1 == 2) {
			// At sp1 the three outcomes are Punto3, Punto2 or Rapido; sp2 offers Punto1, Punto3 or
			// Rapido; sp3 offers Punto1, Punto2 or Rapido.
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto3, sp1.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Punto2, sp1.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Rapido, sp1.transform.position, Rapido.transform.rotation);
			}
		} 
		else if (azlar1 == 1 || azlar1 == 5) {
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto1, sp2.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Punto3, sp2.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Rapido, sp2.transform.position, Rapido.transform.rotation);
			}
		}
		else if (azlar1 == 4 || azlar1 == 3) {
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto1, sp3.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Punto2, sp3.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Rapido, sp3.transform.position, Rapido.transform.rotation);
			}
		}
	}
	private void CreacionPuntos2()
	{
		// Same draws as CreacionPuntos, but on sp4 to sp6. sp4 offers Punto1, Rapido or Punto3;
		// sp5 offers Punto3, Punto2 or Rapido; sp6 offers Punto1, Punto3 or Rapido.
		int azlar = Random.Range (0, 9);
		int azlar1 = Random.Range (0, 5);

		if (azlar1 == 0 || azlar1 == 2) {
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto1, sp4.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Rapido, sp4.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Punto3, sp4.transform.position, Rapido.transform.rotation);
			}
		} 
		else if (azlar1 == 1 || azlar1 == 5) {
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto3, sp5.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Punto2, sp5.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Rapido, sp5.transform.position, Rapido.transform.rotation);
			}
		}
		else if (azlar1 == 4 || azlar1 == 3) {
			if (azlar == 0 || azlar == 3 || azlar == 6) {
				Instantiate (Punto1, sp6.transform.position, Punto1.transform.rotation);
			}
			else if(azlar == 1 || azlar == 4|| azlar == 7){
				Instantiate (Punto3, sp6.transform.position, Punto2.transform.rotation);
			}
			else if(azlar == 2 || azlar == 5|| azlar == 8|| azlar == 9){
				Instantiate (Rapido, sp6.transform.position, Rapido.transform.rotation);
			}
		}
	}
}
