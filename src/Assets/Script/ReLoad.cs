/*
 * Pulses this object forever by scaling it to 0.7 over 0.2 seconds and then back to full size over
 * the next 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class ReLoad : MonoBehaviour 
{
	void Start () 
	{
		StartCoroutine("Pulse");
	}
	/// <summary>
	/// Each call starts another Pulse loop alongside any that are already running.
	/// </summary>
	public void StartChange ()
	{
		StartCoroutine("Pulse");
	}

	IEnumerator Pulse ()
	{
		while (true)
		{
			iTween.ScaleTo(gameObject,new Vector3(0.7f,0.7f,1f),0.2f);
			yield return new WaitForSeconds(0.2f);
			Back();
			yield return new WaitForSeconds(0.2f);
		}
	}

	void Back ()
	{
		iTween.ScaleTo(gameObject,new Vector3(1f,1f,1f),0.2f);
	}

	void Update () {
	
	}





}
