/*
 * Destroys its game object after a random delay drawn between Des and Des2 seconds.
 */
using UnityEngine;
using System.Collections;
public class kieru : MonoBehaviour
{
	public float Des;
	public float Des2;

	void Start()
	{
		StartCoroutine("WaitForIt");
	}
	IEnumerator WaitForIt()
	{

		float destr = Random.Range(Des, Des2);
		yield return new WaitForSeconds(destr);
		Destroy(gameObject);
	}
}
