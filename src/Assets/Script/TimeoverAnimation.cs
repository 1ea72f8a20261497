/*
 * Freezes this object's Animator by setting its speed to zero once time is over.
 */
using UnityEngine;

public class TimeoverAnimation : MonoBehaviour
{
	void Start () 
	{
	}

	
	void Update () 
	{
		if (Timebar.istimeover)
		{
			GetComponent<Animator>().speed = 0;
		}
	}
}
