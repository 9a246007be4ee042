// Stand-in for the nend ad plugin: the ad service is not rebuilt. It prints what it would show.
using UnityEngine;

public class NendAdInterstitial {
	public static NendAdInterstitial Instance = new NendAdInterstitial();
	public int shown;

	public void Show() {
		shown++;
		System.Console.WriteLine("nend: an interstitial shows");
	}
}

public class NendAdBanner : MonoBehaviour {
	public bool hidden;

	public void Hide() {
		hidden = true;
		System.Console.WriteLine("nend: the banner hides");
	}
}

public static class NendUtils {
	public static NendAdBanner GetBannerComponent(string name) {
		return GameObject.Find(name).GetComponent<NendAdBanner>();
	}
}
