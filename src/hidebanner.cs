using UnityEngine;

public class hidebanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Expects an ad banner object named "Banner" to exist in the scene when Start runs.
		NendAdBanner banner = NendUtils.GetBannerComponent("Banner");
		
		banner.Hide ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
