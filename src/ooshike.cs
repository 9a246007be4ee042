/*
 * After waiton is called, moves the object up and down on a timed cycle and plays warning sounds;
 * waitoff parks it at the origin.
 */
using UnityEngine;
using System.Collections;

public class ooshike : MonoBehaviour
{
	public float speed;
	public float wait;
	private bool swi;
	private bool waiting;
	public bool on;
	public GameObject ivent;
	// Use this for initialization
	void Start()
	{
	}

	void FixedUpdate()
	{
		if (on)
		{
			// Moves down while swi is set and up otherwise; when swi is clear WaitForIt is started
			// unless one is already running.
			if (swi)
			{
				transform.Translate(0, -0.1f * speed, 0);
			}
			else
			{
				if (!waiting)
				{
					StartCoroutine("WaitForIt");
				}
				transform.Translate(0, 0.1f * speed, 0);
			}
		}
	}

	/// <summary>
	/// With wait 1, the object rises for 1 s, sinks for 1 s, rises for 1 s and sinks for 1 s, then
	/// FixedUpdate starts the next cycle; waiting stops two cycles from overlapping.
	/// </summary>
	IEnumerator WaitForIt()
	{
		waiting = true;
		yield return new WaitForSeconds(wait);
		swi = true;
		yield return new WaitForSeconds(wait);
		swi = false;
		yield return new WaitForSeconds(wait);
		swi = true;
		yield return new WaitForSeconds(wait);
		swi = false;
		waiting = false;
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
		transform.position = new Vector3(0, 0, 0);
	}

	IEnumerator WaitForIt2()
	{
		yield return new WaitForSeconds(5);
		// The warning sounds play 5 and 10 seconds after waiton.
		SoundManager.Instance.PlaySE(effect_type.注意デス);
		yield return new WaitForSeconds(5);
		SoundManager.Instance.PlaySE(effect_type.注意デス);
		yield return new WaitForSeconds(5);
	}
}
