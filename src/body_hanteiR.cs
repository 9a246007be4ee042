/*
 * Handles hits on the right-side body part. An Enemy-tagged trigger sets damage, plays a sound,
 * notifies gameplay_now when an object named ivent exists, and opens a one-second damage window on
 * momo_right. Update repaints each frame to (1, 0.5, 0.5) while damaged and to (1, ts, ts)
 * otherwise; ts = 1 gives white.
 */
using UnityEngine;
using System.Collections;

public class body_hanteiR : MonoBehaviour {
	public bool damage;
	public float ts = 1f;
	SpriteRenderer renderer;
	// Use this for initialization
	void Start () {
		renderer = gameObject.GetComponent <SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if(damage==true){
			renderer.material.color = new Color(1f,0.5f,0.5f,1.0f);	
		}else{
			renderer.material.color = new Color(1f,ts,ts,1.0f);
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Enemy") {
			if(GameObject.Find("ivent")!=null){
				FindObjectOfType<gameplay_now>().kurage();
			}
			SoundManager.Instance.PlaySE(effect_type.純粋クラゲ);
			renderer.material.color = new Color (1f, 0.5f, 0.5f, 1.0f);
			damage = true;
			// Each hit starts a separate coroutine, so the earliest one to finish clears damage.
			StartCoroutine ("WaitForIt");
				
		}
		
	}
	
	IEnumerator WaitForIt(){
		FindObjectOfType<momo_right>().getDamage_on();
		yield return new WaitForSeconds (1f);
		damage = false;
		FindObjectOfType<momo_right>().getDamage_off();
		renderer.material.color= new Color(1f,1f,1f,1.0f);	
	}

	/// <summary>
	/// Three-second variant that uses momo_right's A damage calls.
	/// </summary>
	IEnumerator WaitForIt2(){
		FindObjectOfType<momo_right>().getDamage_onA();
		yield return new WaitForSeconds (3f);
		damage = false;
		FindObjectOfType<momo_right>().getDamage_offA();
		renderer.material.color= new Color(1f,1f,1f,1.0f);	
	}
}
