/*
 * Steers the right piece from the gyroscope's z reading, in the same way as momo_left but with its
 * own movement directions. Outside the calibrated band, each physics step moves the piece and
 * raises q or a; inside the band both counters decay by one, never going below zero. When a
 * reaches tsuru, body_hanteiRR.WaitForIt2 is started, which calls getDamage_onA, waits three
 * seconds, and then calls getDamage_offA.
 */
using UnityEngine;
using System.Collections;

public class momo_right : MonoBehaviour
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
	public float border2 = 0.8f;
	public float border = 0.7f;
	public bool tsumasaki = true;
	public bool Gyro_on = true;
	IEnumerator Start()
	{
				//ハンドルのキャリブレーションとハンドルの認識

		Input.gyro.enabled = true;
		// A gyro enabled in this frame reports only from the next, so ki waits a frame.
		yield return null;
		ki = Input.gyro.attitude.z;
		if (Gyro_on)
		{
			WaitForGyro();
		}
		else
		{
			// Without the gyro, z stays at 0.75, inside the default 0.7 to 0.8 band, so no tilt
			// branch runs.
			z = 0.75f;
		}
	
	}


	void FixedUpdate()
	{
		if (tsu)
		{
			// While tsu is set, both tint coroutines start on every physics step, and each one
			// samples its counter half a second later.
			StartCoroutine("WaitForIt");
			StartCoroutine("WaitForIt2");

		}
		if (!damage && !damageA)
		{
			Gyro();
		}
		else if(damage)
		{
			// While damage is set, the piece drifts by a quarter of speed on both axes each step
			// instead of steering; damage is checked before damageA.
			transform.Translate(0.25f * speed, 0.25f * speed, 0);
			Debug.Log("right_down");
		}
		else if(damageA)
		{
			transform.Translate(0.65f * speed, 0.65f * speed, 0);
			Debug.Log("right_down");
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

	//プレイヤーをコントロール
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


		// When tsumasaki is false only the low-z branch can run, and when it is true only the
		// high-z branch can run.
		if (z < border && !tsumasaki)
		{

			soushin();
			transform.Translate(1f * speed, 1f * speed, 0);
			if (tsu)
			{
				q = q + 1f;
				a = a - 3f;

			}
			if (q >= tsuru && tsu)
			{
				FindObjectOfType<body_hanteiR>().StartCoroutine("WaitForIt2");
				if (GameObject.Find("Ivent") != null)
				{
					FindObjectOfType<Ivent>().Tsuru();
				}

			}

		}
		else if (z > border2 && tsumasaki)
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
				// WaitForIt2 sets damageA before its first wait, so Gyro stops running and this
				// does not fire again until getDamage_offA resets q and a to zero.
				FindObjectOfType<body_hanteiRR>().StartCoroutine("WaitForIt2");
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

		if (z < border && !tsumasaki)
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, -130);
		}
		else if (z > border && tsumasaki)
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, 130);
		}
		else
		{
			yajirushi.transform.rotation = Quaternion.Euler(0, 0, 0);
		}

		}

	}
	//ハンドルのキャリブレーション
	public void WaitForGyro()
	{
		Debug.Log("ki is " + ki);
		// For example, ki 0.3 gives border 0.2 and border2 0.4, and any z between them counts as
		// level.
		border2 = ki + 0.1f;
		border = ki - 0.1f;
		Debug.Log("Gyro is supported.");
	}

	//ハンドルをOFFにすると固定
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

			body_hanteiR body = GetComponent<body_hanteiR>();

			body.ts = (tsuru - q)/tsuru;
		}

	}

	IEnumerator WaitForIt2()
	{

		yield return new WaitForSeconds(0.5f);
		if (a <= tsuru)
		{

			GameObject go = GameObject.Find("tumasaki2");
			body_hanteiRR toe = go.GetComponent<body_hanteiRR>();

			// When undamaged, body_hanteiRR paints (1, ts, ts), so a = 100 against tsuru 200 gives
			// ts 0.5, which is as red as the hit tint.
			toe.ts = (tsuru - a)/tsuru;
		}

	}
}
