/*
 * Runs once, in Start. It reads the score from surf_score.SNS on score_board and picks a
 * leaderboard ID and an achievement ID from the scene name. It calls obore if an object named Time
 * or Killzone exists. It then posts through success, successE, or successT for the cases that set
 * tim.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class gameplay_run : MonoBehaviour {
	public int score;
	public int i;
	public string stage;
	public string time;
	float s;
	public bool end;
	public bool tim;
	// Use this for initialization
	void Start () {

		// score_board must exist when Start runs. The score is read only this once, so later
		// changes are not reported by this component.
		GameObject go = GameObject.Find("score_board");
		var scoreBoard= go.GetComponent<surf_score>();
		s = scoreBoard.SNS (score);
		s = s * (1.0f/10.0f); 
		s = Mathf.Round (s * 10.0f) / 10.0f;
		i = scoreBoard.SNS (score);

		string lvname = Application.loadedLevelName;

		Debug.Log ("SNS is " + scoreBoard.SNS (score) + lvname);

		// The scene names match those in gameplay_now but the IDs differ. Here stage is the
		// leaderboard passed to ReportScore, and time is the achievement that success unlocks.
		switch (lvname) {//sceneが増えるたびに増やして行ってください。
			case "Stage_1":
				stage = "PLAY_GAMES_ID_Ag";
				time = "PLAY_GAMES_ID_BA";
				break;
		
			case "Stage_1T":
				stage = "Stage 1";
				time ="on the TimeAttack ";			
				tim = true;
				break;

			case "Stage_2":
				stage = "PLAY_GAMES_ID_KQ";
				time = "PLAY_GAMES_ID_CA";
				break;
				
			case "Stage_2T":
				stage = "Stage 2";
				time = "on the TimeAttack ";
				tim = true;
				break;

			case "Stage_3":
				stage  = "PLAY_GAMES_ID_Kg";
				time = "PLAY_GAMES_ID_Cw";
				break;

			case "Stage_3T":
				stage ="Stage 3";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_T":
				stage = "PLAY_GAMES_ID_Kw";
				time = "PLAY_GAMES_ID_Dg";
				break;

			case "Stage_TT":
				stage = "Stage 4";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_M":
				stage = "PLAY_GAMES_ID_LA";
				time = "PLAY_GAMES_ID_EQ";
				break;

			case "Stage_MT":
				stage = "Stage 5";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_G":
				stage = "PLAY_GAMES_ID_LQ";
				time = "PLAY_GAMES_ID_Ew";
				break;

			case "Stage_GT":
				stage = "Stage 6";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_K":
				stage = "PLAY_GAMES_ID_Lg";
				time = "PLAY_GAMES_ID_Fw";
				break;

			case "Stage_KT":
				stage = "Stage 7";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_N":
				stage = "PLAY_GAMES_ID_Lw";
				time = "PLAY_GAMES_ID_Gg";
				break;

			case "Stage_NT":
				stage = "Stage 8";
				time ="on the TimeAttack ";
				tim = true;
				break;

			case "Stage_S":
				stage = "PLAY_GAMES_ID_MA";
				time = "PLAY_GAMES_ID_HQ";	
				break;

			case "Stage_ST":
				stage = "Stage 9";
				time ="on the TimeAttack ";
				tim = true;	
				break;

			case "Stage_SE":
				stage = "PLAY_GAMES_ID_MQ";
				time ="on the Endless ";
				end = true;
				break;

		}

		// Because the second test is an else-if, obore runs at most once even when both Time and
		// Killzone exist.
		if (GameObject.Find("Time") != null) {
			
			
			obore ();
			}
		else if (GameObject.Find("Killzone") != null) {
			
			
			obore();}
				
		if (tim == true){
			successT();
		}
		
		else if (end == true) {
			successE ();
		} 
		else{
			success();}

	}
	/// <summary>
	/// Each call adds one step to three incremental achievements. The cast throws
	/// InvalidCastException unless PlayGamesPlatform is the active social platform.
	/// </summary>
	public void obore() {
		Debug.Log("oboretyatta");
		((PlayGamesPlatform)Social.Active).IncrementAchievement(
			
			
			"PLAY_GAMES_ID_Jg", 1, (bool success) => {
			// handle success or failure
			if (success == true) {
				
			} else {
			}
		});
		((PlayGamesPlatform)Social.Active).IncrementAchievement(
			
			"PLAY_GAMES_ID_Jw", 1, (bool success) => {
			// handle success or failure
			if (success == true) {
				
			} else {
			}
		});
		((PlayGamesPlatform)Social.Active).IncrementAchievement(
			
			"PLAY_GAMES_ID_KA", 1, (bool success) => {
			// handle success or failure
			if (success == true) {
				
			} else {
			}
		});
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Always submits i to the stage leaderboard. The time achievement is reported only when no
	/// Killzone object is present.
	/// </summary>
	public void success(){
		
		Social.ReportScore(i, stage, (bool success) => {
			
			
			
			
			if (success) {
				
			}
		});
		
		if (GameObject.Find("Killzone") == null ) {
			
			
			
			
			
			
			Social.ReportProgress (time , 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
			});}
		else{}
	}
	public void successT(){
	}
	
	/// <summary>
	/// Used for Stage_SE. It submits i to the leaderboard in stage and reports no achievement.
	/// </summary>
	public void successE(){

		Social.ReportScore(i, stage, (bool success) => {
			
			
			
			
			if (success) {
				
			}});	}

}
