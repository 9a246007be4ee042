using UnityEngine;
using System.Collections;

public class tap_start : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}		

	// Update is called once per frame
	void Update () {
		
		// The first touch that begins starts the move to the Menu scene after 1 s.
		for(var i = 0; i < Input.touchCount; i++ )
			if( Input.GetTouch(i).phase == TouchPhase.Began )
			{
		
				StartCoroutine("WaitForJump");
				enabled = false;
				break;

			}
	}

	
	
	IEnumerator WaitForJump()
	{
		SoundManager.Instance.PlaySE (3);
		yield return new WaitForSeconds (1);
		Application.LoadLevel ("Menu");
		
	}




}
