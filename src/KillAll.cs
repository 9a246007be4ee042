using UnityEngine;

public class KillAll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("col");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Every object that collides with this one is destroyed, whatever its tag.
	/// </summary>
	void OnCollisionEnter2D (Collision2D col){
		Destroy (col.gameObject);
	}
}
