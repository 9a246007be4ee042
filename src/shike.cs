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
		// The loop body never changes on, so while on is set it never ends.
		while (on)
		{

		}

	}
}
