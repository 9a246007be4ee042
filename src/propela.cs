/*
 * While pro_on is set, spins the object each frame by a random number of degrees between speedA
 * and speedB. getOn starts the spin with a sound, an ivent spawned at (3, −4), and warnings at 5
 * and 10 seconds; getOff stops it at 110 degrees.
 */
using UnityEngine;
using System.Collections;

public class propela : MonoBehaviour {
	public float speedA;
	public float speedB;
	public bool pro_on;
	public GameObject ivent;
	// Use this for initialization
	void Start () {
	}
	void Update ()
	{
		if (pro_on)
		{
			float speed = Random.Range(speedA, speedB);
			transform.Rotate(0,0, speed);
			Debug.Log("spin");
		}
	}

	public void getOn()
	{
		pro_on = true;
		SoundManager.Instance.PlaySE(effect_type.点滅);
		Instantiate(ivent, new Vector2(3, -4), Quaternion.Euler(0f, 0f, 0f));
		StartCoroutine("WaitForIt");
	}

	public void getOff()
	{
		pro_on = false;
		transform.rotation = Quaternion.Euler(0, 0, 110);
	}

	IEnumerator WaitForIt()
	{
		yield return new WaitForSeconds(5);
		SoundManager.Instance.PlaySE(effect_type.注意デス);
		yield return new WaitForSeconds(5);
		SoundManager.Instance.PlaySE(effect_type.注意デス);
		yield return new WaitForSeconds(5);
	}
}
