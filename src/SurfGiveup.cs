/*
 * On click, plays sound 7, waits one second (the loop runs for i = 1 and 2, at 0.5 s each) and
 * loads the Menu scene; the on flag ignores further clicks meanwhile.
 */
using UnityEngine;
using System.Collections;

public class SurfGiveup : MonoBehaviour {
	public string stage;	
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
		SoundManager.Instance.PlaySE(7);
			for (int i = 1; i < 3; i++) {
					yield return new WaitForSeconds (0.5f);
			}
		Application.LoadLevel("Menu");
		on= false;
	}
}
