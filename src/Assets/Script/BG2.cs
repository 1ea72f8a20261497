/*
 * Moves this object along the iTween path "BG2move" over two seconds when BG2Back is called.
 */
using UnityEngine;

public class BG2 : MonoBehaviour {
	
	
	void Start () 
	{

	}
	

	public void BG2Back () 
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("BG2move"),"time",2f));
	}
	
	void Update () 
	{
		
	}
	
}
