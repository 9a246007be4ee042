/*
 * On click, plays sound 3, waits one second in two 0.5 s steps and reloads the currently loaded
 * scene; the on flag blocks repeat clicks until the reload.
 */
using UnityEngine;
using System.Collections;

public class SurfRetry : MonoBehaviour {
	public bool on;
	SpriteRenderer renderer;
	// Use this for initialization
	void Start () {
		renderer = gameObject.GetComponent <SpriteRenderer> ();
	}
	
	void OnClick () {
		if(on == false){
			on = true;
			Debug.Log("on = " + on);
			
			StartCoroutine ("moving");
			
		}
		else{
			return;
		}
	}
	IEnumerator moving(){
		SoundManager.Instance.PlaySE(3);
			for (int i = 1; i < 3; i++) {
					yield return new WaitForSeconds (0.5f);
			}
		Application.LoadLevel(Application.loadedLevel);
		on= false;
	}
}
