/*
 * Shows a countdown in CountGUIText, one step per second, starting 0.01 seconds after Start. Each
 * step displays timeLeft, plays sound effect 4, waits a second and decrements. When timeLeft drops
 * below zero, it removes Finish_ball, spawns go at the origin, removes Ivent, calls
 * surf_score.Gameover and destroys itself. Whether an object named Time exists decides between
 * sound 0 and sound 7.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Countdown : MonoBehaviour {
	public GameObject go;
	public GUIText CountGUIText;
	public int timeLeft=3; // GUIText に表示させるカウントダウン開始値
	public void Count()
	{
		// GUIText にカウントダウン用変数 timeLeft を毎回変換して入力する
		CountGUIText.text = timeLeft.ToString();
	}
	// Use this for initialization
	void Start () {

		StartCoroutine ("WaitForIt");

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator WaitForIt(){
		
		yield return new WaitForSeconds (0.01f);
		
		// The bound is fixed from the starting value. With timeLeft = 3 the loop shows 3, 2, 1, 0,
		// and the fourth decrement reaches -1, which fires the end branch.
		int time = timeLeft;
		int j = 0;

		
		Debug.Log ("count");

			while(j < time+1){

				Debug.Log ("down");
				Count ();
				SoundManager.Instance.PlaySE (4);
				yield return new WaitForSeconds (1.0f);
				j++;
				
				Debug.Log ("rain_0");
				timeLeft--;

				if (timeLeft < 0 && GameObject.Find("Time") == null ) {
									yield return new WaitForSeconds (0.1f);
									SoundManager.Instance.PlaySE (0);
									GameObject Kill = GameObject.Find ("Finish_ball");
									Destroy (Kill);
									Instantiate (go, new Vector2 (0, 0), transform.rotation);
									
									Debug.Log ("GAMEOVER");
									yield return new WaitForSeconds (0.01f);
				GameObject Kill2 = GameObject.Find ("Ivent");
				Destroy (Kill2);
									yield return new WaitForSeconds (0.01f);

									FindObjectOfType<surf_score> ().Gameover ();
									Destroy (gameObject);
							}else if(timeLeft < 0 && GameObject.Find("Time") != null ) {
					GameObject Kill = GameObject.Find ("Finish_ball");
					Destroy (Kill);
					SoundManager.Instance.PlaySE (7);
					Debug.Log ("GAMEOVER");

										Instantiate (go, new Vector2 (0, 0), transform.rotation);
				yield return new WaitForSeconds (0.01f);
				
				GameObject Kill2 = GameObject.Find ("Ivent");
				Destroy (Kill2);

				FindObjectOfType<surf_score>().Gameover ();

					yield return new WaitForSeconds (0.01f);

					yield return new WaitForSeconds (0.01f);

					yield return new WaitForSeconds (0.01f);

					Destroy (gameObject);


								
				}
			}

}
}
