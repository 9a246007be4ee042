/*
 * In Start, picks Google Play Games achievement IDs from the loaded scene name. Then, on every
 * frame, it reads a value from surf_score.SNS on the score_board object and reports achievements
 * whose thresholds that value passes. Cases that set tim go to successT. Stage_SE sets end and
 * uses successE's fixed endless tiers. Every other listed scene uses success with its own stage
 * and time IDs. kurage adds one step to each of three incremental achievements on every call.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class gameplay_now : MonoBehaviour {
	public string stage;
	public string time;
	public string serihu;
	public bool end;
	public bool tim;
	public int score;
	public int i;
	float s;

	// Use this for initialization
	void Start () {
		
		string lvname = Application.loadedLevelName;

		Debug.Log ("SNS is " + lvname);

		// A scene name not in the list leaves stage and time null and both flags false, so Update
		// still routes to success.
		switch (lvname) {//sceneが増えるたびに増やして行ってください。
		case "Stage_1":
			stage = "PLAY_GAMES_ID_AQ";
			time = "PLAY_GAMES_ID_Aw";
			serihu="on the TimeAttack ";
			break;

		case "Stage_1T":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;
			break;

		case "Stage_2":
			stage = "PLAY_GAMES_ID_Bg";
			time = "PLAY_GAMES_ID_Bw";
			serihu="on the TimeAttack ";
			break;

		case "Stage_2T":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";
			tim = true;
			break;

		case "Stage_3":
			stage = "PLAY_GAMES_ID_CQ";
			time = "PLAY_GAMES_ID_Cg";
			serihu="on the TimeAttack ";
			break;

		case "Stage_3T":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		case "Stage_T":
			stage = "PLAY_GAMES_ID_DA";
			time = "PLAY_GAMES_ID_DQ";
			serihu="on the TimeAttack ";
			break;

		case "Stage_TT":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		case "Stage_M":
			stage = "PLAY_GAMES_ID_Dw";
			time = "PLAY_GAMES_ID_EA";
			serihu="on the TimeAttack ";
			break;

		case "Stage_MT":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		case "Stage_G":
			stage = "PLAY_GAMES_ID_Eg";
			time = "PLAY_GAMES_ID_FA";
			serihu="on the TimeAttack ";
			break;

		case "Stage_GT":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";
			tim = true;	
			break;

		case "Stage_K":
			stage = "PLAY_GAMES_ID_FQ";
			time = "PLAY_GAMES_ID_Fg";
			serihu="on the TimeAttack ";

			break;

		case "Stage_KT":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		case "Stage_N":
			stage = "PLAY_GAMES_ID_GA";
			time = "PLAY_GAMES_ID_GQ";
			serihu="on the TimeAttack ";
			break;

		case "Stage_NT":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		case "Stage_S":
			stage = "PLAY_GAMES_ID_Gw";
			time = "PLAY_GAMES_ID_HA";
			serihu="on the TimeAttack ";
			break;

		case "Stage_ST":
			stage = "Stage 1";
			time ="on the TimeAttack ";
			serihu="on the TimeAttack ";	
			tim = true;	
			break;

		// stage and time set here are not read by successE, which reports its own fixed IDs.
		case "Stage_SE":
			stage = "Stage 10";
			time ="on the Endless ";
			end = true;
			break;	
		}
		
	}
	
	// Update is called once per frame
	void Update () {

		// This runs each frame, so score_board must exist for the whole scene. The same
		// ReportProgress calls are made again on every frame for as long as i stays above a
		// threshold.
		GameObject go = GameObject.Find("score_board");
		var scoreBoard= go.GetComponent<surf_score>();
		s = scoreBoard.SNS (score);
		// s ends as the SNS value divided by ten and rounded to one decimal place. For example,
		// 1234 becomes 123.4.
		s = s * (1.0f/10.0f); 
		s = Mathf.Round (s * 10.0f) / 10.0f;
		i = scoreBoard.SNS (score);
		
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
		/// The two checks are independent. Above 2000 both time and stage are reported at 100
		/// percent. From 1001 to 2000 only stage is reported, and at 1000 or below nothing is.
		/// </summary>
		public void success(){

		
		if ( i > 2000){
			Social.ReportProgress(time, 
			                      100.0f,
			                      (bool success) => {
				if (success) {
					
				}
			});	
		}
		if (i > 1000 ){
			Social.ReportProgress (stage, 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
			});	
		}
	}
	public void successT(){
	}
		
	/// <summary>
	/// The tiers add up: each threshold that is passed reports its own ID at 100 percent. For
	/// example, i = 3500 reports the first three, and exactly 1000 reports none.
	/// </summary>
	public void successE(){
		
		if (i > 1000 ){
			Social.ReportProgress ("PLAY_GAMES_ID_IQ", 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
				
				
			});}
		if (i > 2000 ){
			Social.ReportProgress ("PLAY_GAMES_ID_Ig", 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
				
				
			});}
		if (i > 3000 ){
			Social.ReportProgress ("PLAY_GAMES_ID_Iw", 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
			});
		}
		if (i > 4000 ){
			Social.ReportProgress ("PLAY_GAMES_ID_JA", 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
				
				
			});}
		if (i > 5000 ){
			Social.ReportProgress ("PLAY_GAMES_ID_JQ", 
			                       100.0f,
			                       (bool success) => {
				if (success) {
					
				}
				
				
			});}	
		}
		/// <summary>
		/// The cast requires PlayGamesPlatform to be the active social platform, otherwise it
		/// throws InvalidCastException. The callbacks take no action on either outcome.
		/// </summary>
		public void kurage(){
			((PlayGamesPlatform)Social.Active).IncrementAchievement(
				"PLAY_GAMES_ID_Jg", 1, (bool success) => {
				// handle success or failure
				if (success == true) {
					
				} else {
				}
			});
			((PlayGamesPlatform)Social.Active).IncrementAchievement(
				"PLAY_GAMES_ID_Hw", 1, (bool success) => {
				// handle success or failure
				if (success == true) {
					
				} else {
				}
			});
			((PlayGamesPlatform)Social.Active).IncrementAchievement(
				"PLAY_GAMES_ID_IA", 1, (bool success) => {
				// handle success or failure
				if (success == true) {
					
				} else {
				}
			});

		}
	}
