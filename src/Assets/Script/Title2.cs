/*
 * Slides in along "title2move1" over three seconds and starts a shake two seconds in. Title2Back
 * slides the title out along "title2move2".
 */
using UnityEngine;
using System.Collections;

public class Title2 : MonoBehaviour {
	
	
	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("title2move1"),"time",3f));
	
		StartCoroutine("Shake");

	}

	IEnumerator Shake() 
	{
		yield return new WaitForSeconds(2f);
		iTween.ShakePosition(gameObject,iTween.Hash("name","shake2","y",0.1f,"x",0.1f,"time",0.8f));
	}
	
	public void StopShake ()
	{
		// This stops only the pending wait, so a shake already started by iTween keeps running.
		StopCoroutine("Shake");
	}
	
	public void Title2Back () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("title2move2"),"time",2f));
	}
	
	void Update () 
	{
		
	}
	
}
