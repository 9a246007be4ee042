/*
 * On click, sets j on the Menu object's surf_menu to 1, drops it to 0 after 0.005 s, and ignores
 * further clicks for another 0.5 s.
 */
using UnityEngine;
using System.Collections;

public class tap_to_sea : MonoBehaviour {
	private bool on;
	private int j = 1; 


	// Use this for initialization
	void Start () {
	
	}		

	// Update is called once per frame
	void Update () {
		

		
	}
	
	
	void OnClick(){
		
		Debug.Log ("CLICK: ");
		
		
		if (on == false) {
			on = true;
			Debug.Log("move "+j);
			StartCoroutine ("moving");
			
		} 
		
	}
	IEnumerator moving()
	{
		
		GameObject go = GameObject.Find ("Menu");
		surf_menu menu = go.GetComponent < surf_menu > ();
		menu.j = j;
		yield return new WaitForSeconds (0.005f);
		menu.j = 0;
		yield return new WaitForSeconds (0.5f);
		menu.j = 0;
		on = false;
		
	}









}
