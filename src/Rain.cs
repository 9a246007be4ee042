/*
 * Spawns falling rain prefabs once GetFix arms it. Update then plays a sound, starts WaitForIt and
 * clears both flags; GetOame chooses the denser pattern.
 */
using UnityEngine;
using System.Collections;

public class Rain : MonoBehaviour {
	public GameObject[] rain;
	public float x;
	public float y;
	public int fix;
	public int Loop;
	public GameObject ivent;
	public GameObject ivent2;

	public bool Ra_on;
	public bool Oame;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		if (Ra_on) {
			SoundManager.Instance.PlaySE(1);
			StartCoroutine("WaitForIt");
			// The coroutine reads Oame before its first yield, while StartCoroutine is still
			// running, so clearing it here affects only later runs.
			Ra_on = false;
			Oame = false;
		}
	}

	public void GetFix(){
		Ra_on = true;
	}

	public void GetOame(){
		Oame = true;
	}


	IEnumerator WaitForIt(){
		int i = 0;
		int O = 0;
		if(Oame==true){
			Instantiate(ivent,new Vector2(3,-4),transform.rotation);
		int fix2 = fix*2;
		while(O<fix2){
			yield return new WaitForSeconds(0.5f);
			UP();
			O++;
			Debug.Log ("rain_0");
		}
		}else{
			Instantiate(ivent2,new Vector2(3,-4),transform.rotation);

		// i is not reset per outer pass, so only fix drops spawn in total. With fix = 3, three
		// drops fall one second apart, then two empty passes follow.
		while(O<fix){
			O++;
			while(i<fix){
				yield return new WaitForSeconds(1f);
				UP();
				i++;
				Debug.Log ("rain_0");
			}
		}
		}

	}
	public void UP(){
		// Integer Random.Range excludes its upper bound, which keeps the index inside rain and
		// makes the spawn height 9 to 14.
		int i = Random.Range(0,rain.Length);
		float XX = Random.Range(x,y);
		float YY = Random.Range(9,15);
		Debug.Log("score + 1");
		SoundManager.Instance.PlaySE(6);
		Instantiate(rain[i],new Vector2(XX,YY),transform.rotation);
	}
}
