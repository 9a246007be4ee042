/*
 * Spawns prefabs picked at random from its arrays. Start runs WaitForIt, which places some awa
 * prefabs at this object's position. The public coroutines must be run through StartCoroutine.
 * Most of them play SE and place an event prefab at (3, −4), then spawn from the matching array at
 * (−12, 9) or at this object's position, waiting before each spawn.
 */
using UnityEngine;
using System.Collections;
public class spawn : MonoBehaviour
{
	public GameObject[] awa;
	
	public GameObject[] awa2;
	public GameObject[] awaG;
	public GameObject[] awaK;
	public GameObject[] awaKG;
	public GameObject[] awaK2;
	public GameObject[] awaKK;
	public GameObject[] awaKKK;

	public GameObject ivent2;
	public GameObject iventG;

	public GameObject iventK;
	public GameObject iventKG;
	public GameObject iventK2;

	public GameObject iventKK;
	public GameObject iventKKK;
	public int some;
	public int some2;
	public int some3;
	public int niko;
	void Start()
	{
		StartCoroutine("WaitForIt");
	}

	// Update is called once per frame
	void Update()
	{
		
	}
	IEnumerator WaitForIt()
	{

		for (int i = 0; i < some; i++)
		{
			// The wait comes before each spawn, so the first prefab appears late; because a yield
			// waits at least one frame, 0.01 s gives about one spawn per frame.
			yield return new WaitForSeconds(0.01f);
			// Integer Random.Range excludes its upper bound, so s is always a valid index; with an
			// empty array it returns 0 and the indexing throws.
			int s = Random.Range(0, awa.Length);
			Instantiate(awa[s], transform.position, transform.rotation);



		}
	}

	public IEnumerator WaitForIt2()
	{
		SE();
		Instantiate(ivent2, new Vector2(3, -4), transform.rotation);
		Debug.Log("takasio");
		for (int i = 0; i < some2; i++)
		{
			yield return new WaitForSeconds(0.5f);
			int s = Random.Range(0, awa2.Length);
			Instantiate(awa2[s], new Vector2(-12, 9), transform.rotation);

		}

	}
	public IEnumerator WaitForItG()
	{
		SE();
		Instantiate(iventG, new Vector2(3, -4), transform.rotation);
		for (int i = 0; i < 10; i++)
		{
			yield return new WaitForSeconds(0.5f);
			int s = Random.Range(0, awaG.Length);
			Instantiate(awaG[s], new Vector2(-12, 9), transform.rotation);

		}
	}

	public IEnumerator WaitForItK()
	{
		SE();
		Instantiate(iventK, new Vector2(3, -4), transform.rotation);
		for (int i = 0; i < 5; i++)
		{
			yield return new WaitForSeconds(0.5f);
			int s = Random.Range(0, awaK.Length);
			Instantiate(awaK[s], new Vector2(-12, 9), transform.rotation);

		}
	}

	/// <summary>
	/// Like WaitForItK2, this plays no SE and spawns at this object's position, one prefab per
	/// second.
	/// </summary>
	public IEnumerator WaitForItKG()
	{
		Instantiate(iventKG, new Vector2(3, -4), transform.rotation);
		for (int i = 0; i < some3; i++)
		{
			yield return new WaitForSeconds(1f);
			int s = Random.Range(0, awaKG.Length);
			Instantiate(awaKG[s], transform.position, transform.rotation);

		}
	}

	public IEnumerator WaitForItK2()
	{
		Instantiate(iventK2, new Vector2(3, -4), transform.rotation);
		for (int i = 0; i < 5; i++)
		{
			yield return new WaitForSeconds(1f);
			int s = Random.Range(0, awaK2.Length);
			Instantiate(awaK2[s], transform.position, transform.rotation);

		}
	}
	public IEnumerator WaitForItKK()
	{
		SE();
		Instantiate(iventKK, new Vector2(3, -4), transform.rotation);
		for (int i = 0; i < 10; i++)
		{
			yield return new WaitForSeconds(1f);
			int s = Random.Range(0, awaKK.Length);
			Instantiate(awaKK[s], new Vector2(-12, 9), transform.rotation);

		}
	}
	public IEnumerator WaitForItKKK()
	{
		SE();
		Instantiate(iventKKK, new Vector2(3, -4), transform.rotation);
		// Makes a single pass: one prefab at (9, 31) plus an extra sound.
		for (int i = 0; i < 1; i++)
		{
			yield return new WaitForSeconds(1f);
			int s = Random.Range(0, awaKKK.Length);
			Instantiate(awaKKK[s], new Vector2(9, 31), transform.rotation);
			SoundManager.Instance.PlaySE(effect_type.純粋クラゲ);
		}
	}
	/// <summary>
	/// Runs four spawn phases back to back, with no SE and no event prefab. For example, some2 4,
	/// niko 2 and some3 3 take 4×0.5 + 2×0.5 + 2×0.5 + 3×1 = 7 seconds.
	/// </summary>
	public IEnumerator WaitForItT()
	{

		{
			for (int i = 0; i < some2; i++)
			{
				yield return new WaitForSeconds(0.5f);
				int s = Random.Range(0, awa2.Length);
				Instantiate(awa2[s], new Vector2(-12, 9), transform.rotation);

			}

			
		}
		
		{
			for (int i = 0; i < niko; i++)
			{
				yield return new WaitForSeconds(0.5f);
				int s = Random.Range(0, awaK.Length);
				Instantiate(awaK[s], new Vector2(-12, 9), transform.rotation);

			}
			
		}

		{

			
			for (int i = 0; i < niko; i++)
			{
				yield return new WaitForSeconds(0.5f);
				int s = Random.Range(0, awaG.Length);
				Instantiate(awaG[s], new Vector2(-12, 9), transform.rotation);

			}
		}
		{
			for (int i = 0; i < some3; i++)
			{
				yield return new WaitForSeconds(1f);
				int s = Random.Range(0, awaKG.Length);
				Instantiate(awaKG[s], transform.position, transform.rotation);

			}
		}

	}

	/// <summary>
	/// Alert sound played at the start of most of the event coroutines.
	/// </summary>
	public void SE()
	{
		SoundManager.Instance.PlaySE(effect_type.点滅);
	}
}
