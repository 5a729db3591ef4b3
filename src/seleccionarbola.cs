/*
 * Picks one of fourteen bola objects at random and makes it the only active one.
 * controladorcerradura.Puntos triggers this by sending seleccionarBola to its controladorbola
 * object after each scored hit. Each branch makes all fourteen SetActive calls, so the result does
 * not depend on which bola was active before, and a run of calls always leaves exactly one
 * visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class seleccionarbola : MonoBehaviour {

	/// <summary>
	/// All fourteen must be assigned, since every branch calls SetActive on each one.
	/// </summary>
	public GameObject bola1;
	public GameObject bola2;
	public GameObject bola3;
	public GameObject bola4;
	public GameObject bola5;
	public GameObject bola6;
	public GameObject bola7;
	public GameObject bola8;
	public GameObject bola9;
	public GameObject bola10;
	public GameObject bola11;
	public GameObject bola12;
	public GameObject bola13;
	public GameObject bola14;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Private; reached by name through SendMessage, as controladorcerradura does.
	/// </summary>
	void seleccionarBola()
	{
		// Integer Range excludes 28, giving 0 to 27; value v selects bola number (v mod 14) + 1,
		// so each bola has 2 chances in 28, that is 1 in 14, and the same bola can be picked twice
		// in a row.
		int random =  UnityEngine.Random.Range (0,28);

		// Values 0 and 14 select bola1 and switch the other thirteen off.
		if (random == 0 || random == 14) {
			bola1.SetActive (true);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 1 || random == 15) {
			// Values 1 and 15 activate bola2; the value pairs never overlap, so at most one branch
			// runs per call.
			bola1.SetActive (false);
			bola2.SetActive (true);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 2 || random == 16) {
			// Values 2 and 16 activate bola3, clearing bola1 and bola2 even if one of them was on
			// before.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (true);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 3 || random == 17) {
			// Values 3 and 17 activate bola4; the rest of the set is forced off as in every
			// branch.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (true);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 4 || random == 18) {
			// Values 4 and 18 activate bola5; 18 minus 14 is 4, the same index.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (true);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 5 || random == 19) {
			// Values 5 and 19 activate bola6.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (true);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 6 || random == 20) {
			// Values 6 and 20 activate bola7.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (true);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 7 || random == 21) {
			// Values 7 and 21 activate bola8, the first of the upper half of the set.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (true);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 8 || random == 22) {
			// Values 8 and 22 activate bola9.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (true);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 9 || random == 23) {
			// Values 9 and 23 activate bola10.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (true);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 10 || random == 24) {
			// Values 10 and 24 activate bola11.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (true);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 11 || random == 25) {
			// Values 11 and 25 activate bola12.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (true);
			bola13.SetActive (false);
			bola14.SetActive (false);
		}
		else if (random == 12 || random == 26) {
			// Values 12 and 26 activate bola13.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (true);
			bola14.SetActive (false);
		}
		else if (random == 13 || random == 27) {
			// Values 13 and 27, the top of the range, activate bola14; together the fourteen pairs
			// cover all 28 values, so every call ends with exactly one bola active.
			bola1.SetActive (false);
			bola2.SetActive (false);
			bola3.SetActive (false);
			bola4.SetActive (false);
			bola5.SetActive (false);
			bola6.SetActive (false);
			bola7.SetActive (false);
			bola8.SetActive (false);
			bola9.SetActive (false);
			bola10.SetActive (false);
			bola11.SetActive (false);
			bola12.SetActive (false);
			bola13.SetActive (false);
			bola14.SetActive (true);
		}
	}
}
