/*
 * Ties the left thigh's z to the ue flag every frame: Z when up, 0.75 otherwise. On press or
 * release it waits 0.05 s, then clears tsumasaki and sets z to Z.
 */
using UnityEngine;
using System.Collections;

public class Normal_bottom : MonoBehaviour {
	GameObject R;
	GameObject momoL;
	GameObject momoR;
	public float Z;
	public bool on = true;
	public string aikata;
	public bool ue = true;
	public bool L = true;

	// Use this for initialization
	void Start () {
		R = GameObject.Find (aikata);
		momoL = GameObject.Find ("momo_L");
		momoR = GameObject.Find ("momo_R");
	}
	
	// Update is called once per frame
	void Update () {
		momo_left legL = momoL.GetComponent<momo_left> ();
		// This runs every frame, so a z written elsewhere is replaced on the next frame unless it
		// matches ue.
		if(ue==true){
			legL.z = Z;
		}else{
			legL.z = 0.75f;
		}
	}
		
	void OnPress(){
		if(on==true){
		StartCoroutine ("WaitForIt");
		Debug.Log ("CLICK: ");
		ue = true;
	}
	}
	void OnRelease(){
		if(on==true){
			StartCoroutine ("WaitForIt");
			Debug.Log ("CLICK: ");
		}
	}
		IEnumerator WaitForIt(){
		yield return new WaitForSeconds (0.05f);
		momo_left legL = momoL.GetComponent<momo_left> ();
		legL.tsumasaki = false;
		legL.z = Z;
		Debug.Log ("left_momo_up");
		}

		IEnumerator WaitForIt2(){
		yield return new WaitForSeconds (0.05f);
		momo_left legL = momoL.GetComponent<momo_left> ();
		legL.tsumasaki = false;
		legL.z = 0.75f;
		ue = false;
		Debug.Log ("momo_off");
		}

}
