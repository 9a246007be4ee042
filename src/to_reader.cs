/*
 * On click, opens the leaderboard UI and ignores further clicks for 0.5 s through the on flag.
 */
using UnityEngine;
using System.Collections;

public class to_reader : MonoBehaviour {
	public bool on;



	
	void Start () {
		
	}
	
	void OnClick(){
	
		if (on == false) {
			on = true;
			Debug.Log ("Showing Leaderboard");
		
			Social.ShowLeaderboardUI();
			
			StartCoroutine ("kettei");
			
		} 
		
	}
	IEnumerator kettei()
	{
		
		yield return new WaitForSeconds (0.5f);
		on = false;
		
	}
}
