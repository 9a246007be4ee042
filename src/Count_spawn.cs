/*
 * When a Player-tagged collider enters the trigger, this spawns Count at the origin and destroys
 * the CountDown(Clone) object that Update cached on the last frame. Leaving the trigger destroys
 * that cached object too.
 */
using UnityEngine;

public class Count_spawn : MonoBehaviour {
	public GameObject Count;
	bool on;
	GameObject Kill;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Kill = GameObject.Find ("CountDown(Clone)");

	}
	void OnTriggerEnter2D (Collider2D col) {
	
		if (col.gameObject.tag == "Player") {
			Instantiate (Count, new Vector2 (0, 0), transform.rotation);
			on = true;

			if (GameObject.Find ("CountDown(Clone)") != null) {
				
				Destroy(Kill);
				
			}
		}
	}

	void OnTriggerExit2D (Collider2D col) {
		
		if (col.gameObject.tag == "Player") {
			on = false;
			
			Destroy(Kill);
			
		}
		}
	}
