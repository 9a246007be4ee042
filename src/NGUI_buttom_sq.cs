using UnityEngine;

/// <summary>
/// Drives one leg, momo_L when left is set and momo_R otherwise. Both objects must exist at Start.
/// </summary>
public class NGUI_buttom_sq : MonoBehaviour {
	GameObject R;
	GameObject go;
	GameObject goo;
	public bool ue = true;
	public bool left= true;
	private int OZ;
	bool isUeButtonPressed  = false;
	bool isShitaButtonPressed  = false;

	// Use this for initialization
	void Start () {
		go = GameObject.Find ("momo_L");
		goo = GameObject.Find ("momo_R");
	}
	
	// Update is called once per frame
	void Update () {
		momo_left McS = go.GetComponent<momo_left> ();
		momo_right McSS = goo.GetComponent<momo_right> ();

		// While both buttons are held, up wins. The z values are mirrored: up gives the left leg 1
		// and the right leg 0, and down reverses that.
		if(isUeButtonPressed){
			if(left==true){
				McS.tsumasaki = false;
				McS.z = 1;
				ue = true;
			}else{
				McSS.tsumasaki= false;
				McSS.z=0;
				ue = true;
				Debug.Log ("ue "+isUeButtonPressed);
			}
		}else if(isShitaButtonPressed){
			if(left==true){
				McS.tsumasaki = true;
				McS.z = 0;
				ue = false;
			}else{
				McSS.tsumasaki = true;
				McSS.z = 1;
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

	/// <summary>
	/// Letting go of either button returns the leg to the 0.75 rest pose with the toe flag off.
	/// </summary>
	void LeftRight(){
		momo_left McS = go.GetComponent<momo_left> ();
		momo_right McSS = goo.GetComponent<momo_right> ();
		if(left==true){
			McS.tsumasaki = false;
			McS.z = 0.75f;
			ue = true;
		}else{
			McSS.tsumasaki = false;
			McSS.z = 0.75f;
			ue = true;	
		}
	}
}
