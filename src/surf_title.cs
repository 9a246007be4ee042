using UnityEngine;
using System.Collections;

public class surf_title : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		SoundManager.Instance.StopBGM ();

	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetButtonDown ("Jump")) {
			StartCoroutine("WaitForJump");
			enabled = false;
		}
	}

	/// <summary>
	/// Plays the sound and waits 1 s before loading the Menu scene.
	/// </summary>
	IEnumerator WaitForJump()
	{
		SoundManager.Instance.PlaySE (3);
		yield return new WaitForSeconds (1);
		Application.LoadLevel ("Menu");
		
	}




}
