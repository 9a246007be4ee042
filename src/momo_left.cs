/*
 * Steers the left piece from the gyroscope's z reading and counts how long it is held tilted.
 * Start calibrates a dead band around the first reading. On each physics step, when z is outside
 * the band the piece moves and q or a grows; inside the band both counters decay by one and are
 * clamped at zero. The damage flags, set through the getDamage methods, replace steering with a
 * fixed drift.
 */
using UnityEngine;
using System.Collections;

public class momo_left : MonoBehaviour
{
	public float speed;
	public float speed2;
	public bool damage;
	public float q;
	public float a;
	public bool damageA;
	private float ki;
	public float x;
	public float y;
	public float z;
	public float tsuru = 200f;
	public bool tsu = true;
	public float border = 0.7f;
	public float border2 = 0.8f;
	public bool tsumasaki = true;
	public bool Gyro_on = true;
	IEnumerator Start()
	{

		Input.gyro.enabled = true;
		// A gyro enabled in this frame reports only from the next, so ki waits a frame for the
		// first real reading.
		yield return null;
		ki = Input.gyro.attitude.z;
		if (Gyro_on)
		{
			WaitForGyro();
		}
		else
		{
			// With the gyro off, the borders keep their 0.7 and 0.8 defaults and z stays at 0.75
			// between them, so Gyro never takes a tilt branch.
			z = 0.75f;
		}
	}



	void FixedUpdate()
	{
		if (tsu)
		{
			// While tsu is set, both tint coroutines start on every physics step, and each one
			// reads q or a as it stands half a second later.
			StartCoroutine("WaitForIt");
			StartCoroutine("WaitForIt2");

		}
		if (!damage && !damageA)
		{
			Gyro();
		}
		else if (damage)
		{
			transform.Translate(0.25f * speed, -0.25f * speed, 0);
		}
		else if(damageA)
		{
			transform.Translate(0.65f * speed, -0.65f * speed, 0);
		}
	}
	public void getDamage_on()
	{
		damage = true;
	}

	public void getDamage_off()
	{
		damage = false;
	}

	public void getDamage_onA()
	{
		damageA = true;
	}

	public void getDamage_offA()
	{
		q = 0f;
		a = 0f;
		damageA = false;
	}

	public void Gyro()
	{

		if(Gyro_on)
		{
		Quaternion rotation = (Input.gyro.attitude);
		y = rotation.y;
		z = rotation.z;
		x = rotation.x;
		rotation.x *= -1;
		rotation.y *= -1;
		rotation.z *= -1;

		}

		Debug.Log("z=" + z);
		Debug.Log("y=" + y);
		Debug.Log("x=" + x);


		// tsumasaki decides which tilt direction is live: when it is false only z above border2
		// counts, and when it is true only z below border counts.
		if (z > border2 && !tsumasaki)
		{

			soushin();
			transform.Translate(1f * -speed, 1f * speed, 0);
			if (tsu)
			{
				q = q + 1f;
				a = a - 3f;

			}
			if (q >= tsuru && tsu)
			{
				FindObjectOfType<body_hantei>().StartCoroutine("WaitForIt2");
				if (GameObject.Find("Ivent") != null)
				{
					FindObjectOfType<Ivent>().Tsuru();
				}

			}

		}
		else if (z < border && tsumasaki)
		{
			soushin();
			transform.Translate(1f * -speed2, 1f * -speed2, 0);
			if (tsu)
			{
				a = a + 1f;
				q = q - 3f;
			}
			if (a >= tsuru && tsu)


			{
				FindObjectOfType<body_hanteiLL>().StartCoroutine("WaitForIt2");
				if (GameObject.Find("Ivent") != null)
				{
					FindObjectOfType<Ivent>().Tsuru();
				}
			}
		}
		else
		{
			q = q - 1;
			a = a - 1;

		}
		if (a <= 0)
		{
			a = 0f;
		}
		if (q <= 0)
		{
			q = 0f;
		}


	}
	public void soushin()
	{

		if(Gyro_on)
		{
			GameObject yajirushi = GameObject.Find("Yajirushi");

		if (z > border2 && !tsumasaki)
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, -45);
		}
		else if (z < border && tsumasaki)
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, 45);
		}
		else
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, 0);
		}

		}

	}
	public void WaitForGyro()
	{
		Debug.Log("ki is " + ki);
		// Sets a dead band of ±0.1 around the calibrated reading; for example, ki 0.3 gives border
		// 0.2 and border2 0.4.
		border2 = ki + 0.1f;
		border = ki - 0.1f;
		Debug.Log("Gyro is supported.");
	}

	public void WaitForGyro_off()
	{
			z = 0.75f;
		Debug.Log("Gyro is not supported.");
	}

	IEnumerator WaitForIt()
	{

		yield return new WaitForSeconds(0.5f);
		if (q <= tsuru)
		{

			body_hantei body = GetComponent<body_hantei>();

			// Tint fraction: with tsuru 200 and q 50, ts is (200 - 50) / 200 = 0.75.
			body.ts = (tsuru - q) / tsuru;
		}

	}

	IEnumerator WaitForIt2()
	{

		yield return new WaitForSeconds(0.5f);
		if (a <= tsuru)
		{

			GameObject go = GameObject.Find("tumasaki1");
			body_hanteiLL toe = go.GetComponent<body_hanteiLL>();

			toe.ts = (tsuru - a) / tsuru;
		}

	}
}
