using UnityEngine;

public class awa : MonoBehaviour {
	public float X;
	public float Y;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Finish") {
			// The int overload gives 0 or 1, so the bubble goes back to (X, Y) or 1.5 to the left
			// with even odds.
			int Awa = Random.Range(0,2);
			if(Awa == 1){
			transform.position = new Vector2(X,Y);
			}else{
			transform.position = new Vector2(X-1.5f,Y);
			}
		} 
	}
}
