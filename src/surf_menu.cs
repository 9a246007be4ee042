/*
 * Drives a stage-select menu in which sai picks the entry: -1 is quit, 0 toggles the gyro setting,
 * and 1 upward are stages indexed by a = sai - 1 into the parallel arrays. Update reads the inputs
 * h, v and j, then moves or confirms and calls Spawn to redraw. Spawn decides whether a stage is
 * unlocked; if it is, hyouji fills in its texts, spawns its preview and starts WaitForS. Progress
 * lives in PlayerPrefs under each stage key, plus "_T" for the time attack score and "_S" for a
 * clear flag that counts as set at 100. The on flag blocks input while WaitForIt, WaitForEnd or a
 * scene-load coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class surf_menu : MonoBehaviour {

	/// <summary>
	/// Selected entry; Update wraps it between -1 and zen.
	/// </summary>
	public int sai = 1;
	/// <summary>
	/// Highest entry index; moving right past it wraps to the quit entry -1.
	/// </summary>
	public int zen;
	public GameObject[] spawn;
	public GameObject[] spawnA;
	public GameObject[] spawnB;
	public GameObject[] spawnC;
	public GameObject Ban;
	/// <summary>
	/// True while a coroutine holds the menu, so Update ignores h, v and j.
	/// </summary>
	private bool on;
	private int highScoreM = 2000;
	private int highScore;
	private bool gyro = true;
	private bool TimeAttack;
	private int gyro_bool;
	private int UI_sai;
	/// <summary>
	/// Negative moves left, positive moves right.
	/// </summary>
	public float h = 0;
	/// <summary>
	/// Positive v confirms the quit and gyro entries, but on stage entries it toggles time attack
	/// instead.
	/// </summary>
	public float v = 0;
	/// <summary>
	/// j == 1 confirms; tap_to_sea pulses it.
	/// </summary>
	public float j = 0;
	public string[] Stage;
	public string[] b_name;
	public string[] key_highscore;
	public string[] nanido;
	public string[] Stage_jump;
	public GUIText jpSurfboardText;
	public GUIText StageText;
	public GUIText jpNanidoText;
	public GUIText highScoreGUIText;
	/// <summary>
	/// Stage array index, sai - 1; Start, Spawn and WaitForS set it, and Update's unlock check and
	/// title read it.
	/// </summary>
	private int a;

	
	void Start()
	{

		// Restores the last entry; a saved gyro or quit entry (0 or -1) falls back to the first
		// stage.
		UI_sai = PlayerPrefs.GetInt("UI_sai", 0);
		Debug.Log(UI_sai+"UI");
		sai = UI_sai;
		if (sai >= 1) {
			a = sai - 1;
		} else {
			sai = 1;
			a = sai - 1;
		}

		
		int highScore = PlayerPrefs.GetInt (key_highscore [a], 0);
		// Stored values are shown divided by ten and rounded to one decimal, so 1234 reads 123.4
		// m.
		float s = ( highScore );
		s *= 0.1f;
		s = Mathf.Round (s * 10f) / 10f;
		highScoreGUIText.text = "HighScore : " + s.ToString () + "m";
		SoundManager.Instance.PlaySE (5);
		Spawn ();
		
	}

	void Update ()
	{
		Debug.Log (TimeAttack);
		Debug.Log ((h + "&" + v));
		// Saved every frame so the menu reopens on this entry.
		PlayerPrefs.SetInt ("UI_sai", sai);

		if (on == false) {

			// Left from the quit entry wraps to zen; with zen = 10 the order runs 1, 0, -1, 10.
			if (h < 0) {
				// The 0.8 s lock means a held direction steps at most once per 0.8 s.
				StartCoroutine ("WaitForIt");
				SoundManager.Instance.PlaySE (5);
				if (sai <= -1) {
					sai = zen;
				} else {
					sai--;
				}
				Spawn ();
				Debug.Log ("left_" + sai);
			} 
			else if (h > 0) {
				// Right from zen wraps to -1, the quit entry.
				StartCoroutine ("WaitForIt");
				SoundManager.Instance.PlaySE (5);
				if (sai >= zen) {
					sai = -1;
				} else {
					sai++;
				}
				Spawn ();
				Debug.Log ("right" + sai);
			} else if (sai == 0) {
				// Gyro_bool is re-read each frame, so confirming flips the stored value and the
				// texts show the new state.
				gyro_bool = PlayerPrefs.GetInt ("Gyro_bool", 0);
				if (gyro_bool == 0) {
					if (v > 0 || j == 1) {
						Debug.Log ("Gyro Is " + gyro_bool);
						SoundManager.Instance.PlaySE (5);
						StartCoroutine ("WaitForIt");
						PlayerPrefs.SetInt ("Gyro_bool", 1);
						jpSurfboardText.text = "ジャイロセンサーOn";
						StageText.text = "Gyro sensor On";
						jpNanidoText.text = "Config";
						highScoreGUIText.text = "HighScore : none";
	

					}

				} else if (gyro_bool == 1) {
					if (v > 0 || j == 1) {
						SoundManager.Instance.PlaySE (5);
						StartCoroutine ("WaitForIt");
						PlayerPrefs.SetInt ("Gyro_bool", 0);
						jpSurfboardText.text = "ジャイロセンサーOff";
						StageText.text = "Gyro sensor Off";
						jpNanidoText.text = "Config";
						highScoreGUIText.text = "HighScore : none";

						Debug.Log ("Gyro Is " + gyro_bool);
					}
		
				}

			} else if (sai == -1) {

				jpSurfboardText.text = "ゲームヲオワル?";
				StageText.text = "Quit the game?";
				jpNanidoText.text = "EXIT";
				highScoreGUIText.text = "HighScore : none";
				if (v > 0 || j == 1) {
					Debug.Log ("Game Is " + gyro_bool);
					SoundManager.Instance.PlaySE (5);
					StartCoroutine ("WaitForEnd");
				}
			
			} else if (TimeAttack == true && v > 0) {
				// Only stage entries reach this branch, so on a stage v flips time attack and
				// never launches; Spawn redraws with the other mode's score.
				TimeAttack = false;

				StartCoroutine ("WaitForIt");
				SoundManager.Instance.PlaySE (5);
				Spawn ();
			
			} else if (TimeAttack == false && v > 0) {
				TimeAttack = true;

				StartCoroutine ("WaitForIt");
				SoundManager.Instance.PlaySE (5);
				Spawn ();
			} else if (sai == 1) {



				// Stage 1 needs no unlock; j == 1 loads its normal or time attack scene.
				if (j == 1) {
					Debug.Log ("B " + sai);
					if (TimeAttack == false) {
						StartCoroutine ("WaitForJump");
					} else {
						StartCoroutine ("WaitForJumpT");
					}
				}

			} else if (sai >= 1) {
				// Index 8's clear flag gates the tenth stage, the same check as Spawn's a == 9
				// case.
				int clr2 = PlayerPrefs.GetInt (key_highscore [8] + "_S", 0);
				// a still holds sai - 1 from the last redraw, so a - 1 is the previous stage; its
				// normal best, or failing that its time attack best, must reach 2000, shown as
				// 200.0 m.
				int clr = PlayerPrefs.GetInt (key_highscore [a-1], 0);
				Debug.Log ("GO "+clr+"GO "+clr2+"GO ");
				if (clr < 2000) {
					clr = PlayerPrefs.GetInt (key_highscore [a-1] + "_T", 0);
				}

				// Stage 10 is left out here and launches only in normal mode, once the flag is
				// 100.
				if (clr >= 2000 & sai != 10& j > 0) {
					Debug.Log ("A " + sai);
					if (TimeAttack == false) {
						StartCoroutine ("WaitForJump");
					}else if (TimeAttack == true) {
						StartCoroutine ("WaitForJumpT");
					}
				}
				else if(clr2 == 100 & sai == 10&j > 0){
					Debug.Log ("C " + sai);
					StartCoroutine ("WaitForJump");
				}
			}
		}


		// Esc quits at once, even while input is locked.
		if (Input.GetButtonDown ("Esc"))
		{		
			Debug.Log ("QUIT");
			Application.Quit ();
		}
	}
	
	/// <summary>
	/// Holds the 0.8 s lock, ignoring input, then quits.
	/// </summary>
	IEnumerator WaitForEnd()
	{
		on = true;
		yield return new WaitForSeconds (0.8f);
		on = false;
		Application.Quit ();
	}
	
	/// <summary>
	/// Hides the child named obj and blocks input for 0.8 s, then restores both.
	/// </summary>
	IEnumerator WaitForIt()
	{
		on = true;
		GameObject obj = transform.Find ("obj").gameObject;
		obj.SetActive (false); 
		yield return new WaitForSeconds (0.8f);
		on = false;
		obj.SetActive (true);
	}

	IEnumerator WaitForIt2()
	{
		on = true;
		GameObject obj = transform.Find ("obj").gameObject;
		obj.SetActive (false); 
		yield return new WaitForSeconds (0.8f);
		on = false;

	}


	/// <summary>
	/// Redraws the current entry: stage 1 always goes through hyouji, while later stages do only
	/// when unlocked and otherwise show ???? with the stage name.
	/// </summary>
	public void Spawn()
	{
		if (sai >= 1) {////1以上なら
			a = sai - 1;
		
			if (sai == 1) {
				highScoreM = 2000;
				hyouji ();
				
			} else {
				// Same unlock rule as Update: the previous stage's normal or time attack best must
				// be at least 2000.
				int clr = PlayerPrefs.GetInt (key_highscore [a-1], 0);
				if (clr < 2000) {
					clr = PlayerPrefs.GetInt (key_highscore [a - 1] + "_T", 0);
				}
				int clr2 = PlayerPrefs.GetInt (key_highscore [a-1] + "_S", 0);
			
				
				// a < 9 covers stages 2 to 9; stage 10 (a == 9) needs the previous stage's clear
				// flag at 100 instead of a score.
				if (clr >= 2000&& a < 9) {
					Debug.Log ("clr " + clr2 + " " + key_highscore [a] + "_S");
					hyouji ();
				}else if(a == 9& clr2 == 100){
					Debug.Log ("clr " + clr2 + " " + key_highscore [a] + "_S");
					hyouji ();
				}else{
					jpSurfboardText.text = "????";
			
					StageText.text = Stage [a];
				
					jpNanidoText.text = "????";
				
					highScoreGUIText.text = "HighScore : none";
				}
			}
			
		

		}  else if (sai == 0) {
			gyro_bool = PlayerPrefs.GetInt ("Gyro_bool", 0);
			if (gyro_bool == 0) {
				jpSurfboardText.text = "ジャイロセンサーOff";
				StageText.text = "Gyro sensor Off";
				jpNanidoText.text = "Config";
				highScoreGUIText.text = "HighScore : none";

			} else if (gyro_bool == 1) {
				jpSurfboardText.text = "ジャイロセンサーOn";
				StageText.text = "Gyro sensor On";
				jpNanidoText.text = "Config";
				highScoreGUIText.text = "HighScore : none";
		}

		} else if (sai == -1) {
		 
			jpSurfboardText.text = "ゲームヲオワル?";
			
			StageText.text = "Quit the game?";
			
			jpNanidoText.text = "EXIT";
			
			highScoreGUIText.text = "HighScore : none";

		}
	

	}

	/// <summary>
	/// Fills the texts for an unlocked stage, spawns its preview prefab at (0, 6) and starts
	/// WaitForS; s is the same index as a.
	/// </summary>
	public void hyouji(){
		int s = sai - 1;
		int highScore = PlayerPrefs.GetInt (key_highscore [s], 0);
		int highScoreT = PlayerPrefs.GetInt (key_highscore [s] + "_T", 0);
		if (sai < 9) {
			int highscoreK = PlayerPrefs.GetInt (key_highscore [sai], 0);
			Debug.Log (sai + "sai" + highscoreK);
		
		
		}
		
		StartCoroutine ("WaitForS");
		jpNanidoText.text = nanido [s];
		// Index 9 shows its raw score in points with no scaling, whatever the time attack setting.
		if (s == 9) {
			
			StageText.text = Stage [s];
			float f = (highScore);
			highScoreGUIText.text = "HighScore : " + f.ToString () + "point";
			Instantiate (spawn [s], new Vector2 (0, 6), transform.rotation);
			
		} else {
			// Time attack shows the "_T" score; both modes scale by 0.1, so 2000 reads 200 m.
			if (TimeAttack == true) {
				StageText.text = Stage [s] + " TimeAttack";
				highScoreGUIText.text = key_highscore [s];
				float t = (highScoreT);
				t *= 0.1f;
				t = Mathf.Round (t * 10f) / 10f;
				highScoreGUIText.text = "HighScore : " + t.ToString () + "m";
			} else {
				StageText.text = Stage [s];
				highScoreGUIText.text = key_highscore [s];
				float ss = (highScore);
				ss *= 0.1f;
				ss = Mathf.Round (ss * 10f) / 10f;
				highScoreGUIText.text = "HighScore : " + ss.ToString () + "m";
			}
			Instantiate (spawn [s], new Vector2 (0, 6), transform.rotation);
		}
		// title reads a, which WaitForS set to sai - 1 before its first yield.
		title ();
	
	}

	/// <summary>
	/// Frames the board name with stars when the stage's "_S" clear flag is 100.
	/// </summary>
	public void title(){
		int clr2 = PlayerPrefs.GetInt (key_highscore [a] + "_S", 0);
		if (clr2 == 100) {
			jpSurfboardText.text = "☆" + b_name [a] + "☆";
		} else {
			jpSurfboardText.text = b_name [a];
		}
	}
	
	/// <summary>
	/// Blocks input and loads Stage_jump[sai - 1] after 0.5 s.
	/// </summary>
	IEnumerator WaitForJump()
	{
		on = true;
		
		SoundManager.Instance.PlaySE (3);
		
		yield return new WaitForSeconds (0.5f);
		
		Application.LoadLevel (Stage_jump [sai - 1]);
		
	}

	/// <summary>
	/// Time attack launch: same delay, loading the stage's scene name with "T" appended.
	/// </summary>
	IEnumerator WaitForJumpT()
	{
	
		on = true;
		SoundManager.Instance.PlaySE (3);

		yield return new WaitForSeconds (0.5f);
	
		Application.LoadLevel (Stage_jump [sai - 1] + "T");
		
	}
	
	/// <summary>
	/// Drops one spawnB prefab per full 1000 of the shown best, one every 0.2 s, at x = 8 or -8 at
	/// random; 3456 gives three drops.
	/// </summary>
	IEnumerator WaitForS()
	{
		a = sai - 1;
		int highScore;
		
		if (TimeAttack == true) {
			highScore = PlayerPrefs.GetInt (key_highscore [a] + "_T", 0);
		} else {
			 highScore = PlayerPrefs.GetInt (key_highscore [a], 0);
		}

		
		int ss = highScore / 1000;
		int s = 0;
		while (s < ss) {
			int R = Random.Range (0, 2);
			yield return new WaitForSeconds (0.2f);
		
			if (R == 0) {
				Instantiate (spawnB [a], new Vector2 (8, 6), transform.rotation);
			} else {
				Instantiate (spawnB [a], new Vector2 (-8, 6), transform.rotation);

			}
			s++;
		}
	}
	
	
}
