using UnityEngine;

public class Sprite_ch : MonoBehaviour {
	SpriteRenderer Renderer;
	public Sprite A;
	public Sprite B;
	// Use this for initialization
	void Start () {
		Renderer = GetComponent <SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Renderer is set in Start, so ChangeA and ChangeB need Start to have run first.
	/// </summary>
	public void ChangeA(){
		Renderer.sprite = A;
		Debug.Log ("Sprite:A ");
	}
	public void ChangeB(){
		Renderer.sprite = B;
		Debug.Log ("Sprite:B ");
	}

	}
