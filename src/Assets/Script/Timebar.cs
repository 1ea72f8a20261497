/*
 * Slides this object left at 0.45 units per second until it collides with an object tagged
 * "colck". It then sets the shared time-over flag that the other scripts poll to end play.
 */
using UnityEngine;


public class Timebar : MonoBehaviour 
{


	public GameObject bar;
	public static bool istimeover = false;
	void Start () {
	
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "colck")
		{
			istimeover = true;
		}
	}

	void Update () 
	{
		if (!istimeover)
		{
		
			gameObject.transform.Translate(new Vector3 (-0.45f * Time.deltaTime, 0,0));
		}
	}
}
