/*
 * Tests wall ball. The camera trails the ball about 7.1 units behind in x. A column stays put
 * until the ball leaves its trigger, then it scores one and falls. Setting tiempoover stops the
 * camera.
 */
using UnityEngine;
using Xunit;

public class WallballTests : Escena {
	[Fact]
	public void LaCamaraSigueALaBolaYCadaColumnaPasadaPuntuaYCae () {
		controladorwallball control = Controlador<controladorwallball> ();
		GameObject bola = Objeto ("bola");
		bola.GetComponent<Rigidbody> ().velocity = new Vector3 (10, 0, 5);
		camarawall camara = Poner<camarawall> (Objeto ("camara"));
		camara.objetivo = bola;
		Poner<colisionesbillar> (bola);
		GameObject columna = Objeto ("columna");
		columna.tag = "columna";
		Poner<controlcolumna> (columna);
		Rigidbody cuerpo = columna.GetComponent<Rigidbody> ();
		cuerpo.isKinematic = true;
		cuerpo.velocity = new Vector3 (0, -1, 0);
		Frames (1f);
		Assert.Equal (bola.transform.position.x - 7.1f, camara.transform.position.x, 0);
		// Though kinematic with a downward velocity, the column still sits at y 0 before being
		// passed.
		Assert.Equal (0f, columna.transform.position.y);

		Contacto (bola, columna, "OnTriggerExit");
		Frames (0.5f);
		Assert.Equal ("1", control.Textopuntos.text);
		Assert.True (columna.transform.position.y < -0.4f);

		// Setting tiempoover to the current time makes the camera hold its position.
		control.tiempoover = Time.timeSinceLevelLoad;
		Vector3 quieta = camara.transform.position;
		Frames (0.5f);
		Assert.Equal (quieta, camara.transform.position);
	}
}
