/*
 * Slides in along "title1move1" over three seconds and starts a shake two seconds in. Title1Back
 * slides the title out along "title1move2".
 */
using UnityEngine;
using System.Collections;

public class Title1 : MonoBehaviour {
	
	
	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("title1move1"),"time",3f,"name","shake1"));
		StartCoroutine("Shake");
	}

	IEnumerator Shake() 
	{
		yield return new WaitForSeconds(2f);
		iTween.ShakePosition(gameObject,iTween.Hash("name","shake1","y",0.1f,"x",0.1f,"time",0.8f));
	}

	public void StopShake ()
	{
		// This stops only the pending wait, so a shake already started by iTween keeps running.
		StopCoroutine("Shake");
	}

	public void Title1Back () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("title1move2"),"time",2f));
	}
	
	void Update () 
	{
		
	}
	
}
