/*
 * Removes this object 0.1 seconds after it touches a Respawn-tagged trigger; every physics step
 * spent in contact starts another delayed destroy.
 */
using UnityEngine;
using System.Collections;

public class kurage_resq : MonoBehaviour
{
	public float X;
	public float Y;

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.gameObject.tag == "Respawn")
		{
			StartCoroutine("WaitForIt");
		}
	}
		IEnumerator WaitForIt()
	{
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
	}
}
