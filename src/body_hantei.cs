/*
 * Tints a body sprite red while it is hit. An Enemy-tagged trigger sets damage, plays a sound,
 * notifies gameplay_now when an object named ivent exists, and starts a one-second momo_left
 * damage window. Update repaints every frame, so the color follows damage and ts rather than the
 * colors set in the coroutines.
 */
using UnityEngine;
using System.Collections;

public class body_hantei : MonoBehaviour {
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
				Debug.Log ("kurage_1");
				damage = true;
				Debug.Log ("kurage_2");		
				Debug.Log ("kurage_on");	
				// Each hit starts its own coroutine. After two hits half a second apart, the first
				// coroutine clears damage one second after the first hit.
				StartCoroutine ("WaitForIt");
			
			}
			
		}

	IEnumerator WaitForIt(){
		FindObjectOfType<momo_left>().getDamage_on();

		Debug.Log ("kurage_3");
		yield return new WaitForSeconds (1f);
		Debug.Log ("kurage_off");
		damage = false;
		FindObjectOfType<momo_left>().getDamage_off();

		Debug.Log ("kurage_4");
		renderer.material.color= new Color(1f,1f,1f,1.0f);	
		Debug.Log ("kurage_5");
	}

	IEnumerator WaitForIt2(){
		FindObjectOfType<momo_left>().getDamage_onA();
		
		Debug.Log ("kurage_3");
		yield return new WaitForSeconds (3f);
		Debug.Log ("kurage_off");
		damage = false;
		FindObjectOfType<momo_left>().getDamage_offA();
		
		Debug.Log ("kurage_4");
		renderer.material.color= new Color(1f,1f,1f,1.0f);	
		Debug.Log ("kurage_5");
	}
	/// <summary>
	/// Test starts the three-second variant, which uses momo_left's A damage calls.
	/// </summary>
	public void Test(){
		StartCoroutine("WaitForIt2");
	}
	}
