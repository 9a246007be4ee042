/*
 * Swaps two objects between their Sprite_ch ChangeA and ChangeB looks on each click and sets the
 * tsumasaki flag on the momo_left and momo_right components to match. The field on chooses which
 * of the two coroutines runs. Each coroutine waits 0.05 seconds, applies its change and then flips
 * on, so the four objects that Start finds by name must exist before the first click.
 */
using UnityEngine;
using System.Collections;

public class Change_bottom : MonoBehaviour {

	public Sprite A;
	public Sprite B;
	public bool on = true;
	private GameObject R;
	private GameObject L;
	private GameObject momoL;
	private GameObject momoR;
	// Use this for initialization
	void Start () {
		L = GameObject.Find ("tsumasaki_M_L");
		R = GameObject.Find ("tsumasaki_M_R");
		momoL = GameObject.Find ("momo_L");
		momoR = GameObject.Find ("momo_R");
	}
	void OnClick(){
		Debug.Log ("CLICK: ");

		// on flips only after the delay, so a second click within 0.05 seconds starts the same
		// coroutine again.
		if(on == true){
              StartCoroutine("WaitForIt");
			
		}else{
              StartCoroutine("WaitForIt2");		
		}
		}
    IEnumerator WaitForIt(){
		
		yield return new WaitForSeconds (0.05f);
		
        L.GetComponent<Sprite_ch>().ChangeB ();
        R.GetComponent<Sprite_ch>().ChangeB ();
		var legL = momoL.GetComponent<momo_left>();
		legL.tsumasaki =  true;
		var legR = momoR.GetComponent<momo_right>();
		legR.tsumasaki = true;
				on = false;
				Debug.Log ("momo_off");
    }
				
	IEnumerator WaitForIt2(){
		
		yield return new WaitForSeconds (0.05f);

		L.GetComponent<Sprite_ch>().ChangeA ();
		R.GetComponent<Sprite_ch>().ChangeA ();
		var legL = momoL.GetComponent<momo_left>();
		legL.tsumasaki =  false;
		var legR = momoR.GetComponent<momo_right>();
		legR.tsumasaki = false;
				on = true;
				Debug.Log ("momo_on");
			}
}
