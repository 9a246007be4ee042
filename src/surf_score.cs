/*
 * Tracks one run's score and best, shows them each frame, and stores the best at game over. After
 * a 3 s delay WaitForIt adds upspeed every 0.1 s until Gameover sets gameover. Upspeed sets that
 * rate and the shown level, and AddPoint adds extra points. Start snapshots the stored best and
 * clear flag before the run, so Gameover can pass before-and-after values to
 * surf_scoreG.new_record.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;


public class surf_score : MonoBehaviour {
	
	public GUIText scoreGUIText;
	public GUIText highScoreGUIText;
	public GUIText LevelGUIText;
	public int Level;
	
	public int[] Levelmath;
	
	public bool tool;
	
	private int score;
	private int highScore;
	
	
	/// <summary>
	/// PlayerPrefs key for this stage's best; the same key plus "_S" holds the clear flag that
	/// Result sets to 100.
	/// </summary>
	public string highScoreKey = "highScore";
	/// <summary>
	/// Endless shows raw points; otherwise scores show divided by ten as metres.
	/// </summary>
	public bool Endless;
	/// <summary>
	/// Points added every 0.1 s by WaitForIt; zero until Upspeed is called.
	/// </summary>
	private int upspeed;
	private float time;
	private bool gameover;
	private bool record;
	private int clearedBefore;
	private int highScoreBefore;
	public bool Last;
	private int cleared;
	
	void Start () {

		Initialize();
		StartCoroutine ("WaitForIt");
		// Read before this run writes anything, so these keep the pre-run values.
		clearedBefore = PlayerPrefs.GetInt (highScoreKey + "_S", 0);
		highScoreBefore = PlayerPrefs.GetInt (highScoreKey, 0);
		Debug.Log ("HH = " + clearedBefore + "H=" + highScoreBefore);
	}
	
	void Update () {
		// highScore follows score live, so it equals score whenever this run is the best.
		if (highScore < score) {
			highScore = score;
			record = true;
		}

		float ss = (score);
		float h = (highScore);
		
		if (Endless == false) {
			ss *= 0.1f;
			ss = Mathf.Round (ss * 10f) / 10f;
			h *= 0.1f;
			h = Mathf.Round (h * 10f) / 10f;
		}
		
		
		
		if (Endless == true) {
			scoreGUIText.text = ss.ToString () + "point";
			highScoreGUIText.text = "HighScore : " + h.ToString () + "point";
			LevelGUIText.text = "speed " + Level.ToString ();
		} else {
			// A "Time" object marks a time attack run; after game over its score texts are
			// blanked.
			if (gameover == true && GameObject.Find ("Time") != null) {
				scoreGUIText.text = " ";
				highScoreGUIText.text = string.Empty;
			} else {
				scoreGUIText.text = ss.ToString () + "m";
				highScoreGUIText.text = "HighScore : " + h.ToString () + "m";
			}
			
			
			LevelGUIText.text = "speed " + Level.ToString ();
		}
		
	}
	
	void FixedUpdate () {
		
	}
	
	// 変数を初期化
	void Initialize () {
		score = 0;
		highScore = PlayerPrefs.GetInt(highScoreKey, 0);
	}
	
	public void AddPoint (int point)
	{
		
		score = score + point;
	}

	public void Result(){
		// Clear flag; the menu reads "_S" keys for its star and tenth-stage checks.
		PlayerPrefs.SetInt (highScoreKey + "_S", 100);
			Debug.Log ("highScoreKey_S = " + highScoreKey);
		
		
			
		
	}
	
	IEnumerator WaitForIt()
	{
		yield return new WaitForSeconds(3f);
		while (true) {
			
			if (gameover == false) {
				yield return new WaitForSeconds (0.1f);
				time = 0.1f;
				// gameover is checked again after the wait, so no points are added once Gameover
				// has run during it.
				if (gameover == false) {
					UP ();
				}
			} else {
				break;
			}
		}
	}
	
	public void UP ()
	{
		score = score + upspeed;
	}
	public void Upspeed (int speed, int levelup)
	{
		upspeed = speed;
		Level = levelup;
	}
	
	
	
	
	// ゲームオーバー時の処理
	public void Gameover ()
	{	// ゲームオーバーである
		gameover = true;		
		// The coroutine may have added points after the last Update, so the best catches up here.
		if (highScore < score) {
			highScore = score;
		}
		// ハイスコアを記録する
		Save();
		Debug.Log ("save ");
		// Read after the run, so 100 here while clearedBefore is 0 means the stage was first cleared
		// in this run.
		cleared = PlayerPrefs.GetInt (highScoreKey + "_S", 0);
		Object.FindObjectOfType<surf_scoreG>().new_record(highScore,score, Endless, clearedBefore, highScoreBefore,Last,cleared);
	
		
		if (GameObject.Find ("Time") != null) {
			Object.FindObjectOfType<surf_scoreG>().TimeAttack(score);
			scoreGUIText.text = " ";
		}
	}
	
	// ハイスコアを記録する	
	public void Save ()
	{
		Debug.Log ("Save_score");
		// Stores the best, which includes this run, and flushes PlayerPrefs to disk.
		PlayerPrefs.SetInt (highScoreKey, highScore);
		PlayerPrefs.Save ();
	}
	
	public void scorestop ()
	{
		scoreGUIText.text = " ";
	}
	
	/// <summary>
	/// Returns the current score.
	/// </summary>
	public int SNS(int f){
		return score;
	}
	
}
