/*
 * Drives one thigh object from up and down button callbacks. The Pressed and Released methods only
 * set flags, and Update applies the held direction to momo_left or momo_right every frame,
 * depending on left. Releasing either button returns that leg to a neutral z of 0.75. Start must
 * find objects named momo_L and momo_R, because Update reads their components every frame.
 */
using UnityEngine;

public class NGUI_buttom_sq : MonoBehaviour {
	GameObject R;
	GameObject momoL;
	GameObject momoR;
	public bool ue = true;
	public bool left= true;
	private int OZ;
	bool isUeButtonPressed  = false;
	bool isShitaButtonPressed  = false;

	// Use this for initialization
	void Start () {
		momoL = GameObject.Find ("momo_L");
		momoR = GameObject.Find ("momo_R");
	}
	
	// Update is called once per frame
	void Update () {
		momo_left legL = momoL.GetComponent<momo_left> ();
		momo_right legR = momoR.GetComponent<momo_right> ();

		// Up wins when both flags are set; with neither held, Update leaves the leg as it was last
		// set.
		if(isUeButtonPressed){
			if(left==true){
				legL.tsumasaki = false;
				legL.z = 1;
				ue = true;
			}else{
				legR.tsumasaki= false;
				legR.z=0;
				ue = true;
				Debug.Log ("ue "+isUeButtonPressed);
			}
		}else if(isShitaButtonPressed){
			if(left==true){
				legL.tsumasaki = true;
				legL.z = 0;
				ue = false;
			}else{
				legR.tsumasaki = true;
				legR.z = 1;
				ue = false;
			}
			Debug.Log ("Shita "+isShitaButtonPressed);
				
			}
	
	}
	

	void UeButtonPressed(){
		isUeButtonPressed = true;
		Debug.Log ("OShita ");
	}
	void UeButtonReleased(){
		isUeButtonPressed = false;
		Debug.Log ("HanaShita ");
		LeftRight ();

	}
	void ShitaButtonPressed(){
		isShitaButtonPressed = true;
	}

	void ShitaButtonReleased(){
		isShitaButtonPressed = false;
		LeftRight ();
	}

	void LeftRight(){
		momo_left legL = momoL.GetComponent<momo_left> ();
		momo_right legR = momoR.GetComponent<momo_right> ();
		if(left==true){
			legL.tsumasaki = false;
			legL.z = 0.75f;
			ue = true;
		}else{
			legR.tsumasaki = false;
			legR.z = 0.75f;
			ue = true;	
		}
	}
}
