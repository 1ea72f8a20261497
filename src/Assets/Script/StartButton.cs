/*
 * On start, slides along "startmove1" for two seconds and then plays "StartAnimation" on the child
 * named "start". StartButtonBack stops that animation and slides the object out along
 * "startmove2".
 */
using UnityEngine;
using System.Collections;

public class StartButton : MonoBehaviour {


	void Start () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("startmove1"),"time",2f));
		StartCoroutine("StartAnimation");
	}
	
	IEnumerator StartAnimation() 
	{
		// This wait equals the two-second move, so the animation begins as the button arrives.
		yield return new WaitForSeconds(2f);
		// Only direct children are searched; a "start" object nested deeper is not found.
		foreach(Transform child in transform)
		{
			
			if (child.gameObject.name == "start")
			{
				child.gameObject.GetComponent<tk2dSpriteAnimator>().Play("StartAnimation");
			}
		}
		
	}


	public void StartButtonBack () 
	{
		foreach(Transform child in transform)
		{
			
			if (child.gameObject.name == "start")
			{
				child.gameObject.GetComponent<tk2dSpriteAnimator>().Stop();
			}
		}

		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("startmove2"),"time",2f));
	}

	void Update () 
	{

	}
	
}
