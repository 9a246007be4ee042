/*
 * Reads the stored Gyro_bool setting once. Spawn then sets Gyro_on on both momo_left and
 * momo_right, instantiates one of two prefabs at this object's position and rotation, and starts
 * the matching wait routine on each leg.
 */
using UnityEngine;

public class Cont_spawn : MonoBehaviour {
	public GameObject Cont;
	public GameObject Cont2;
	int gyro_bool;
	GameObject momoL;
	GameObject momoR;
	// Use this for initialization
	void Start () {
		gyro_bool = PlayerPrefs.GetInt ("Gyro_bool", 0); 
		momoR = GameObject.Find ("momo_R");
		momoL = GameObject.Find ("momo_L");
		Spawn ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Spawn() {
		var legL = momoL.GetComponent<momo_left>();
		var legR = momoR.GetComponent<momo_right>();
				// Only 0 and 1 are handled. 0 is also the default when the key was never saved,
				// and any other stored value spawns nothing and leaves Gyro_on as it was.
				if (gyro_bool == 0) {
						Debug.Log ("gyro_off");
						legL.Gyro_on = false;
						legR.Gyro_on = false;
						Instantiate (Cont2, transform.position, transform.rotation);
						FindObjectOfType<momo_left> ().WaitForGyro_off ();
						FindObjectOfType<momo_right> ().WaitForGyro_off ();
				} else if (gyro_bool == 1) {
						Debug.Log ("gyro_on");
						legL.Gyro_on = true;
						legR.Gyro_on = true;
						Instantiate (Cont, transform.position, transform.rotation);
						FindObjectOfType<momo_left> ().WaitForGyro ();
						FindObjectOfType<momo_right> ().WaitForGyro ();

				}
		}
}
