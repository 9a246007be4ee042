/*
 * On click, copies move and sai into menu.h and menu.v of the surf_menu on the Menu object, then
 * resets both to zero half a second later.
 */
using UnityEngine;
using System.Collections;
public class sankaku : MonoBehaviour
{
	public int move;
	public int sai;

	


	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}




	void OnClick()
	{
		Debug.Log("CLICK: ");
		GameObject surfmenu = GameObject.Find("Menu");
		surf_menu menu = surfmenu.GetComponent<surf_menu>();
		menu.h = move;
		menu.v = sai;
		Debug.Log("move " + move);
		StartCoroutine("moving");
	}
	IEnumerator moving()
	{

		yield return new WaitForSeconds(0.5f);

		GameObject go = GameObject.Find("Menu");
		surf_menu menu = go.GetComponent<surf_menu>();
		menu.h = 0;
		menu.v = 0;

	}

}
