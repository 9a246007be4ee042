using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Shows the result texts at game over.
/// </summary>
public class surf_scoreG : MonoBehaviour {
	
	public GUIText usGUIText;
	public GUIText jpGUIText;
	public GUIText jp2GUIText;
	public GUIText highScoreGUIText;
	public GUIText newboardGUIText;
	private float s;
	private int board_get = 2000;

	
	void Start()
	{
		SoundManager.Instance.StopBGM ();

		
		
	}

	void Awake(){

		
	}
	
	
	void Update ()
	{

		// With no "Killzone" object the run counts as cleared, and the clear flag is written every
		// frame while this holds.
		if (GameObject.Find ("Killzone") == null) {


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
	/// hsi is the best including this run. H and HH are the stored best and clear flag from before
	/// it, HC is the clear flag now, and l marks the last stage.
	/// </summary>
	public void new_record(int hsi,int score,bool end, int HH, int H, bool l, int HC){

		Debug.Log ("_hsi_" + hsi);

		if (hsi > score) {
			if (end == false) {
				// Outside time attack, a stage whose earlier best is under 2000 reports the
				// distance left to 2000. A score of 1500 gives 50m.
				if (GameObject.Find ("Time") == null && H < board_get) {
					s = board_get - score;
				} else {
					s = hsi - score;
				}
				s *= 0.1f;
				s = Mathf.Round (s * 10f) / 10f;
				
				if (l == true && HH == 0 && HC == 0) {//LAST
					highScoreGUIText.text = "でもあの最後の大波を超えたかった・・・";
				} else {
					highScoreGUIText.text = "でもあと、" + s + "mだけ進みたかった・・・";
				}
			} else if (end == true) {
				
				s = hsi - score;
				highScoreGUIText.text = "あと、" + s + "pointのカッコよさが足りない・・・";
			}
		} else if (hsi == score && end == false) {
			if (l == true && HH == 0 && HC == 0) {//LAST
				highScoreGUIText.text = "でもあの最後の大波を超えたかった・・・";
			} else if (l == false && H < board_get && hsi < board_get && end == false && GameObject.Find ("Time") == null) {
				s = board_get - score;
				s *= 0.1f;
				s = Mathf.Round (s * 10f) / 10f;
				highScoreGUIText.text = "でもあと、" + s + "mだけ進みたかった・・・";
			}else {
				highScoreGUIText.text = "You are New Record Holder!!";
			}
				if (hsi > board_get && H < board_get && l == false) {
					newboardGUIText.text = "You got a Next Board!!";
				}else if (l == true && HH == 0 && HC == 100){
					newboardGUIText.text = "You got a EndlessGame!!";
				}
		}else if (hsi == score && end == true) {
			highScoreGUIText.text = "Super Coolest New Record Holder!!";
		}

	}
	/// <summary>
	/// s is in raw units, so 4321 shows as 432.1m.
	/// </summary>
	public void TimeAttack(float s){

		s *= 0.1f;
		s = Mathf.Round (s * 10f) / 10f;
		usGUIText.text = "your score is " + s + "m";
		jpGUIText.text =  s + "m ススンダ！";
		jp2GUIText.text =  s + "m ススンダ！";
	
	}
	
}
