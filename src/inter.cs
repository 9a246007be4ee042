using UnityEngine;


public class inter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// An interstitial ad is shown each time this object starts.
		NendAdInterstitial.Instance.Show ();
	}
	

	
	
	// Update is called once per frame
	void Update () {
	
	}
}
