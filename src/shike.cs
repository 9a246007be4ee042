using UnityEngine;

public class shike : MonoBehaviour
{
	public float speed;
	public float wait;
	public bool on;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Nothing is done yet while on is set.
		if (on)
		{

		}

	}
}
