/*
 * While on is set and the object is at or below y −5.2, raises it by 0.1 × speed each frame.
 * waiton switches it on, plays a sound and spawns ivent at (3, −4); waitoff resets the object to
 * (−2, −8).
 */
using UnityEngine;
using System.Collections;

public class nagi : MonoBehaviour {
	public float wait2;
	public float wait;
	private bool swi;
	public bool on;
	public GameObject ivent;
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	void Update ()
	{
		float y = transform.position.y;
		if (on && y <= -5.2f)
		{
			transform.Translate( 0, 0.1f * speed, 0);
		}
	}

	public void waiton()
	{
		on = true;
		 SoundManager.Instance.PlaySE(effect_type.点滅);
		Instantiate(ivent, new Vector2(3, -4), Quaternion.Euler(0f, 0f, 0f));
		StartCoroutine("WaitForIt2");
	}

	public void waitoff()
	{
		on = false;
		transform.position = new Vector2(-2, -8);
	}

	IEnumerator WaitForIt2()
	{
		yield return new WaitForSeconds(5);
	}
}
