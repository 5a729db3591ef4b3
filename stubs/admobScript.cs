// Stand-in for the ad service's script: no ads are shown; each interstitial asked for is counted
// for the host to read.
using UnityEngine;

public class admobScript : MonoBehaviour {
	public int interstitialsShown;

	public void ShowInterstitial () {
		interstitialsShown = interstitialsShown + 1;
	}
}
