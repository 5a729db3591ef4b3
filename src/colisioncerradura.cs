using UnityEngine;

/// <summary>
/// On each of the fourteen bolas: while the needle stands on it a tap scores, so the needle's entry
/// sends AccionSi and its exit AccionNo to the lock controller.
/// </summary>
public class colisioncerradura : MonoBehaviour {
	public GameObject controlador;

	private void OnTriggerEnter (Collider other)
	{
		if(other.tag == "jugador")
		{
			controlador.GetComponent<controladorcerradura>().SendMessage("AccionSi");
		}
	}

	private void OnTriggerExit (Collider other)
	{
		if(other.tag == "jugador")
		{
			controlador.GetComponent<controladorcerradura>().SendMessage("AccionNo");
		}
	}
}
