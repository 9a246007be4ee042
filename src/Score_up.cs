using UnityEngine;

public class Score_up : MonoBehaviour {
	public int point;
	public int speed;
	public int levelup;

	bool up;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Upspeed is called every frame while the player stays inside, not once per entry.
	if (up==true) {
				FindObjectOfType<surf_score>().Upspeed (speed, levelup);
		
		}
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			up = true;
		}
		
	}

	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			up = false;
		}
		
	}
}
