/*
 * Shows the Nend interstitial ad in Awake, as soon as this object is created.
 */
using UnityEngine;

public class koukoku : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	void Awake () {
		Debug.Log("koukoku_on");
		NendAdInterstitial.Instance.Show();
	}
	public void koukoku_off () {
	

	}
}
