/*
 * Clicking this object while a game is running and time remains plays the reload sound and refills
 * the shared bullet count in Test.
 */
using UnityEngine;

public class Box : MonoBehaviour 
{
	public GameObject zz;
	public AudioClip ReLoad;
	void Start ()
	{
	
	}
	void OnMouseDown()
	{
		if ((!Timebar.istimeover) && (UIManage.isgamestart))
		{
			EffectMusicController.Instance.Play(ReLoad);
			// Six, not five, because Test.Update plays no miss sound when the count is 6 and then
			// decrements it.
			Test.count = 6;
		}
	}
	void Update () {
	
	}

}
