/*
 * Runs one long coroutine, started from Start, that schedules a stage's events by calling
 * components found with FindObjectOfType: spawn coroutines, rain through Rain, on and off pairs on
 * propela and ooshike, and nagi. The TimeAttack flag picks a short fixed script. Otherwise the
 * difficulty flags (eazy, normal, hard, houdai) add or skip steps in two passes paced by time.
 * After the passes, Endless loops with random timings, while a non-Endless run spawns go, removes
 * the finish objects and calls Gameover. Tsuru is a separate entry point that plays a sound and
 * spawns ts.
 */
using UnityEngine;
using System.Collections;

public class Ivent : MonoBehaviour {
	public GameObject go;

	public bool Endless;
	public bool TimeAttack;

	public bool houdai;
	public bool hard;
	public bool normal;
	public bool eazy;
	/// <summary>
	/// Base step length in seconds for the non-TimeAttack script; the coroutine writes time scaled
	/// by 2/3 back to this field before the second pass.
	/// </summary>
	public float time = 15f;
	// Use this for initialization
	void Start () {
		// Started by string name, so the name must match the WaitIvent method below.
		StartCoroutine ("WaitIvent");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameObject saigo;
	public GameObject ts;

	IEnumerator WaitIvent (){
		// TimeAttack takes 60 seconds. First 15 after the spawn call, then 15 of rain or waiting
		// (10 + 5 when hard and houdai), then 30 with propela on. The coroutine ends after that
		// without reaching Gameover. normal is checked before hard, so it wins when both are set.
		if(TimeAttack==true){
			FindObjectOfType<spawn>().StartCoroutine ("WaitForItT");
			yield return new WaitForSeconds (15f);
			if(normal==true){
				FindObjectOfType<Rain>().GetFix();
				yield return new WaitForSeconds (15f);
			}else if(hard==true){
				// GetOame must come before GetFix, because Rain reads the heavy-rain flag when its
				// coroutine starts on the next Update and then clears both flags.
				FindObjectOfType<Rain>().GetOame();
				FindObjectOfType<Rain>().GetFix();
				if(houdai){
					yield return new WaitForSeconds (10f);
					FindObjectOfType<spawn>().StartCoroutine ("WaitForItKKK");
					yield return new WaitForSeconds(5f);
				}else{
					yield return new WaitForSeconds (15f);
				}
			}else{
				yield return new WaitForSeconds (15f);
			}
			FindObjectOfType<propela>().getOn();
			yield return new WaitForSeconds (30f);
			FindObjectOfType<propela>().getOff();

		}else{
		yield return new WaitForSeconds (time);
		FindObjectOfType<spawn>().StartCoroutine ("WaitForIt2");
			Debug.Log ("ivent"+time);
		
		yield return new WaitForSeconds (time);
		if(Endless==false){
		FindObjectOfType<Rain>().GetFix();
		yield return new WaitForSeconds (time);
		}
		if(hard==true){
		FindObjectOfType<propela>().getOn();
		yield return new WaitForSeconds(time);
		FindObjectOfType<propela>().getOff();
		}

		if(hard==true|normal==true){
		FindObjectOfType<spawn>().StartCoroutine ("WaitForItK");
		yield return new WaitForSeconds (time);
		}
		if(hard==true){
		FindObjectOfType<ooshike>().waiton();
		}
		FindObjectOfType<spawn>().StartCoroutine ("WaitForItG");
		yield return new WaitForSeconds (time);
		if(hard==true){
		FindObjectOfType<ooshike>().waitoff();
		}
		if(eazy==false){
		FindObjectOfType<Rain>().GetOame();
		FindObjectOfType<Rain>().GetFix();
		yield return new WaitForSeconds (time);
			Debug.Log ("ivent 1"+time);
		}

		FindObjectOfType<propela>().getOn();
		FindObjectOfType<spawn>().StartCoroutine ("WaitForItKG");
		yield return new WaitForSeconds (time);
		FindObjectOfType<propela>().getOff();

			// The second pass runs at two thirds of the step length, e.g. 15 s becomes 10 s; time
			// is a float, so the division does not truncate.
			time = time*2/3;
			if(houdai){
				FindObjectOfType<spawn>().StartCoroutine ("WaitForItKKK");
				yield return new WaitForSeconds (time);
			}
			if(eazy==false){
			FindObjectOfType<spawn>().StartCoroutine ("WaitForIt2");
			Debug.Log ("ivent"+time);
			yield return new WaitForSeconds (time);
			}
			if(Endless==false){
			FindObjectOfType<Rain>().GetFix();
			yield return new WaitForSeconds (time);
			}
		FindObjectOfType<propela>().getOn();
		yield return new WaitForSeconds (time);
		FindObjectOfType<propela>().getOff();
			if(normal==false){
		FindObjectOfType<spawn>().StartCoroutine ("WaitForItK");
		yield return new WaitForSeconds (time);
			}
			if(normal==true|hard==true){
			FindObjectOfType<ooshike>().waiton();
			}
			FindObjectOfType<spawn>().StartCoroutine ("WaitForItG");
			yield return new WaitForSeconds (time);
			if(normal==true|hard==true){
			FindObjectOfType<ooshike>().waitoff();
			}

			if(eazy==false){
				FindObjectOfType<Rain>().GetOame();
				FindObjectOfType<Rain>().GetFix();
				yield return new WaitForSeconds (time);
			}
			Debug.Log ("ivent 1"+time);
			if(Endless==false){
				// saigo is spawned only in non-Endless runs, just before the final 20-second
				// propela phase.
				Instantiate (saigo, new Vector2 (3f,-4f), transform.rotation);
			}

		FindObjectOfType<propela>().getOn();
		FindObjectOfType<spawn>().StartCoroutine ("WaitForItKG");
		yield return new WaitForSeconds (20f);
			FindObjectOfType<propela>().getOff();

		yield return new WaitForSeconds (5f);
		// The while loop re-checks Endless every cycle; if it turns false, the coroutine ends
		// without taking the Gameover path.
		if(Endless==true){
				yield return new WaitForSeconds (5f); 
			while(Endless==true){
				// Random.Range with int arguments returns an int and excludes its upper bound, so
				// R is 5 to 19 here, L is 3 to 9, then R is 5 to 14 and L is 3 or 4.
				float R = Random.Range(5,20);
				Debug.Log ("ivent_Endless"+R);
				FindObjectOfType<propela>().getOn();
				yield return new WaitForSeconds (R);
				FindObjectOfType<propela>().getOff();
				float L = Random.Range(3,10);
				yield return new WaitForSeconds (L);  
				R = Random.Range(5,15);
				Debug.Log ("ivent_Endless"+R);
				FindObjectOfType<ooshike>().waiton();
				yield return new WaitForSeconds (R);
				FindObjectOfType<ooshike>().waitoff();
				L = Random.Range(3,5);
				yield return new WaitForSeconds (L); 
				Debug.Log ("ivent_Endless_END");
				// R and L are whole numbers, so this tests whether R + L is even. R = 7 and L = 3
				// give 10, which runs the 10-second nagi event and a Result call; R = 8 and L = 3
				// skip it.
				if((R+L) % 2 == 0){
					Debug.Log ("ivent_Endless"+R);
					FindObjectOfType<nagi>().waiton();
					yield return new WaitForSeconds (10f);
					FindObjectOfType<nagi>().waitoff();
				FindObjectOfType<surf_score>().Result();
				}
			}

		}else{
		Instantiate (go, new Vector2 (0f, 0f), transform.rotation);
		SoundManager.Instance.PlaySE (7);
		// Each 0.01 s wait moves the next step to a later frame. go appears first, then
		// Finish_ball and Killzone are found by name and destroyed, and then Gameover runs.
		yield return new WaitForSeconds (0.01f);
		GameObject Kill = GameObject.Find("Finish_ball");
		Destroy (Kill);
		GameObject Kill2 = GameObject.Find("Killzone");
		Destroy (Kill2);
		yield return new WaitForSeconds (0.01f);
		FindObjectOfType<surf_score>().Gameover();
			}
		}

	}

	/// <summary>
	/// Plays the effect_type.純粋クラゲ sound and spawns ts at the same (3, -4) point used for saigo.
	/// </summary>
	public void Tsuru(){
		SoundManager.Instance.PlaySE (effect_type.純粋クラゲ);
			Instantiate (ts, new Vector2 (3f,-4f), transform.rotation);
	}
}
