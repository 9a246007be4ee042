/*
 * In Awake, starts the scene's background music by casting msc to bgm_type unless mute is set, and
 * sets Application.targetFrameRate to fps; WaitForIt only logs a message after 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

public class haikei : MonoBehaviour
{
	public int msc;
	public bool mute;
	public bool on;
	public int fps = 60;
	// Use this for initialization
	void Start()
	{

	}


		void Awake()
	{
		if (!mute)
		{
			SoundManager.Instance.PlayBGM((bgm_type)msc);
		}
        //を、レート制限解除
        Application.targetFrameRate = fps;
            StartCoroutine("WaitForIt");
		Debug.Log("koukoku_off");
	}


	// Update is called once per frame
	void Update()
	{

	}
	IEnumerator WaitForIt()
	{
		yield return new WaitForSeconds(0.8f);
		Debug.Log("koukoku_off");
		if(on == false)
		{

		}

	}
}
