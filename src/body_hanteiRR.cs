/*
 * Tints this sprite and switches momo_right's damage states. Touching an Enemy collider turns the
 * sprite red and runs WaitForIt, which makes a one-second hit. It also calls gameplay_now.kurage,
 * but only when an object named ivent exists. momo_right starts WaitForIt2 itself for a
 * three-second hit. Update repaints every frame, so damage and ts together decide the color.
 */
using UnityEngine;
using System.Collections;

public class body_hanteiRR : MonoBehaviour {

	private SpriteRenderer renderer;
	public bool damage;
	public float ts = 1;
	void Start () {
		renderer = gameObject.GetComponent<SpriteRenderer>();
	}
	void Update () {
		if(damage){
		renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);
		}
		else{
			// ts is written by momo_right.WaitForIt2. For example, ts 0.5 gives (1, 0.5, 0.5), the
			// same color as the damage tint.
			renderer.material.color = new Color(1f, ts, ts, 1f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Enemy"){
			if(GameObject.Find("ivent") != null){
			FindObjectOfType<gameplay_now>().kurage();			
			}
			 SoundManager.Instance.PlaySE(effect_type.純粋クラゲ);
			renderer.material.color = new Color(1f, 0.5f, 0.5f, 1f);
			damage = true;
			StartCoroutine("WaitForIt");
		}
	}
	IEnumerator WaitForIt(){
		
		FindObjectOfType<momo_right>().getDamage_on();
		yield return new WaitForSeconds(1f);
		damage = false;
		FindObjectOfType<momo_right>().getDamage_off();
		renderer.material.color = new Color(1f, 1f, 1f, 1f);
	}
	IEnumerator WaitForIt2(){
		FindObjectOfType<momo_right>().getDamage_onA();
		yield return new WaitForSeconds(3f);
		damage = false;
		FindObjectOfType<momo_right>().getDamage_offA();
		renderer.material.color = new Color(1f, 1f, 1f, 1f);
	}
	
}
