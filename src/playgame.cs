using UnityEngine;
using GooglePlayGames;



using GooglePlayGames.BasicApi;

public class playgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		// The platform must be activated before Social calls go to Play Games.
		PlayGamesPlatform.Activate ();
		
		Social.localUser.Authenticate ((bool success) => {
			Debug.Log ("login: " + success);
			if (success) {
				// ようこそ
				
				
			}});
		((PlayGamesPlatform)Social.Active).IncrementAchievement(
			"PLAY_GAMES_ID_Mg", 1, (bool success) => {
			// handle success or failure
			if (success == true) {
				
			} else {
			}
		});
		
		
		
		
		
	}

		
		// Update is called once per frame
	void Update () {
	
	}
}
