/*
 * Cycles a SpriteRenderer's color through one of three fixed six-color sequences, moving one step
 * about every 0.1 seconds of level time. Modo picks the sequence (0, 1 or 2); any other value
 * leaves the color untouched. The counter color says which step comes next and wraps from 5 back
 * to 0, while tiempo holds when the last step happened. A SpriteRenderer must be on the same
 * object.
 */
using UnityEngine;

public class cambiarcolor : MonoBehaviour {

    /// <summary>
    /// Starts at 0, so the first color is applied once timeSinceLevelLoad reaches 0.1 seconds.
    /// </summary>
    private float tiempo;
    /// <summary>
    /// Index of the next color to apply, from 0 to 5. It is kept across modes, so changing Modo at
    /// runtime continues from the same index in the new sequence.
    /// </summary>
    private int color = 0;
    /// <summary>
    /// Set from the inspector, since the script never assigns it.
    /// </summary>
    public int Modo;
    
	void Start ()
    {
	
	}
	
	
	/// <summary>
	/// The check runs once per frame, so each step comes on the first frame after the 0.1 second
	/// mark. At 25 fps (0.04 s frames) steps land at 0.12, 0.24 and so on, because tiempo is set to
	/// the frame's time rather than to tiempo + 0.1. Because timeSinceLevelLoad is scaled time, the
	/// cycle stops while Time.timeScale is 0.
	/// </summary>
	void Update () {

        if (Modo == 0)
        {
            //cada fraccion de segundo
            if (Time.timeSinceLevelLoad >= tiempo + 0.1f)
            {
                //actualizo el tiempo
                tiempo = Time.timeSinceLevelLoad;

                //cambio de color dependiendo
                if (color == 0)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 1;
                }
                else if (color == 1)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.red;
                    color = 2;
                }
                else if (color == 2)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.green;
                    color = 3;
                }
                else if (color == 3)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.magenta;
                    color = 4;
                }
                else if (color == 4)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.yellow;
                    color = 5;
                }
                else if (color == 5)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.cyan;
                    color = 0;
                }
            }
        }
        else if(Modo == 1)//1 es el de la nivel del jugador graficon en wonders
        {
            //cada fraccion de segundo
            if (Time.timeSinceLevelLoad >= tiempo + 0.1f)
            {
                //actualizo el tiempo
                tiempo = Time.timeSinceLevelLoad;

                //cambio de color dependiendo
                if (color == 0)
                {
                    // Mode 1 shows yellow, red, blue, magenta, yellow, blue, so yellow and blue
                    // each appear twice per cycle.
                    this.GetComponent<SpriteRenderer>().color = Color.yellow;
                    color = 1;
                }
                else if (color == 1)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.red;
                    color = 2;
                }
                else if (color == 2)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 3;
                }
                else if (color == 3)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.magenta;
                    color = 4;
                }
                else if (color == 4)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.yellow;
                    color = 5;
                }
                else if (color == 5)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 0;
                }
            }
        }
        else if(Modo == 2)//2 es el de geometry war
        {
            //cada fraccion de segundo
            if (Time.timeSinceLevelLoad >= tiempo + 0.1f)
            {
                //actualizo el tiempo
                tiempo = Time.timeSinceLevelLoad;

                //cambio de color dependiendo
                if (color == 0)
                {
                    // Mode 2 shows blue, green, cyan, blue, yellow, cyan.
                    this.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 1;
                }
                else if (color == 1)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.green;
                    color = 2;
                }
                else if (color == 2)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.cyan;
                    color = 3;
                }
                else if (color == 3)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 4;
                }
                else if (color == 4)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.yellow;
                    color = 5;
                }
                else if (color == 5)
                {
                    this.GetComponent<SpriteRenderer>().color = Color.cyan;
                    // Resetting to 0 makes the next step restart this sequence from its first
                    // color.
                    color = 0;
                }
            }
        }



    }
}
