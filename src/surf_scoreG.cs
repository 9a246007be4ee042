/*
 * Writes the end-of-run messages. Once no "Killzone" object exists, Update shows a clear message
 * and marks the stage cleared through surf_score.Result, and it does so again every frame after
 * that. new_record, called from surf_score.Gameover, picks a shortfall, record or unlock message
 * from the before-and-after scores. TimeAttack shows the run's distance.
 */
using UnityEngine;
using GooglePlayGames;

public class surf_scoreG : MonoBehaviour {
	
	public GUIText usGUIText;
	public GUIText jpGUIText;
	public GUIText jp2GUIText;
	public GUIText highScoreGUIText;
	public GUIText newboardGUIText;
	private float s;
	/// <summary>
	/// Best needed to earn the next board, in stored units, shown as 200.0 m.
	/// </summary>
	private int board_get = 2000;

	
	void Start()
	{
		SoundManager.Instance.StopBGM ();

		
		
	}

	void Awake(){

		
	}
	
	
	void Update ()
	{

		if (GameObject.Find ("Killzone") == null) {


			// An object named "kamihikouki" selects the other message set; both sets mark the
			// stage cleared.
			if (GameObject.Find ("kamihikouki") != null) {
				
				usGUIText.text = "Thank You for Playing!!";
				jpGUIText.text = "ウチュウヲノリコナシタ！";
				jp2GUIText.text = "ウチュウヲノリコナシタ！";
				Object.FindObjectOfType<surf_score>().Result();
				
			} else  {
				usGUIText.text = "Mastered Riding!";
				jpGUIText.text = "ミゴト！ノリコナシタ！";
				jp2GUIText.text = "ミゴト！ノリコナシタ！";
				Object.FindObjectOfType<surf_score>().Result();
			} 
		}

		

	}

	/// <summary>
	/// highScore is the best including this run. highScoreBefore and clearedBefore are the stored
	/// best and clear flag from before it, cleared is the clear flag now, and last marks the last
	/// stage.
	/// </summary>
	public void new_record(int highScore,int score,bool end, int clearedBefore, int highScoreBefore, bool last, int cleared){

		Debug.Log ("_hsi_" + highScore);

		// Run below the best, so report how far short it fell: with no time attack, a stored best
		// of 1800 and a score of 1500, (2000 - 1500) × 0.1 gives 50 m to the board.
		if (highScore > score) {
			if (end == false) {
				if (GameObject.Find ("Time") == null && highScoreBefore < board_get) {
					s = board_get - score;
				} else {
					s = highScore - score;
				}
				s *= 0.1f;
				s = Mathf.Round (s * 10f) / 10f;
				
				// The last stage, not yet cleared, gets its own line instead of a distance.
				if (last == true && clearedBefore == 0 && cleared == 0) {//LAST
					highScoreGUIText.text = "でもあの最後の大波を超えたかった・・・";
				} else {
					highScoreGUIText.text = "でもあと、" + s + "mだけ進みたかった・・・";
				}
			} else if (end == true) {
				
				// Endless shortfall is in raw points, with no scaling.
				s = highScore - score;
				highScoreGUIText.text = "あと、" + s + "pointのカッコよさが足りない・・・";
			}
		} else if (highScore == score && end == false) {
			// This run set or tied the best; below 2000 on a stage that is neither last nor time
			// attack, the distance to the board is still reported.
			if (last == true && clearedBefore == 0 && cleared == 0) {//LAST
				highScoreGUIText.text = "でもあの最後の大波を超えたかった・・・";
			} else if (last == false && highScoreBefore < board_get && highScore < board_get && end == false && GameObject.Find ("Time") == null) {
				s = board_get - score;
				s *= 0.1f;
				s = Mathf.Round (s * 10f) / 10f;
				highScoreGUIText.text = "でもあと、" + s + "mだけ進みたかった・・・";
			}else {
				highScoreGUIText.text = "You are New Record Holder!!";
			}
				// The board message needs a best above 2000 reached for the first time; the
				// Endless message needs the last stage's clear flag to go from 0 to 100 in this
				// run.
				if (highScore > board_get && highScoreBefore < board_get && last == false) {
					newboardGUIText.text = "You got a Next Board!!";
				}else if (last == true && clearedBefore == 0 && cleared == 100){
					newboardGUIText.text = "You got a EndlessGame!!";
				}
		}else if (highScore == score && end == true) {
			highScoreGUIText.text = "Super Coolest New Record Holder!!";
		}

	}
	public void TimeAttack(float s){

		// Same tenth scaling: 1234 shows 123.4 m.
		s *= 0.1f;
		s = Mathf.Round (s * 10f) / 10f;
		usGUIText.text = "your score is " + s + "m";
		jpGUIText.text =  s + "m ススンダ！";
		jp2GUIText.text =  s + "m ススンダ！";
	
	}
	
}
