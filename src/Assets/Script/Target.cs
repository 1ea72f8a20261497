/*
 * A target that, when clicked during play with bullets left, plays a hit sound and its "down"
 * animation, adds a point to the shared score, and flags the hit. It then shows its "dd" child for
 * one second.
 */
using UnityEngine;
using System.Collections;

public class Target : MonoBehaviour
{

	/// <summary>
	/// Set on a hit; Test.Update reads it to skip the miss sound for that click and then clears it.
	/// </summary>
	public static bool IsDown = false;
	public static int score = 0;
	public static bool IsNoneBullet = false;
	public AudioClip ShootDown;
	void Start () 
    {
	}
	void OnMouseDown ()
	{
		// Uses the same bullet check as Test, so no hit counts when the count is 0.
		if ((!Timebar.istimeover) && UIManage.isgamestart  && (Test.count !=0))
		{
			Debug.Log ("shoot");
			EffectMusicController.Instance.Play(ShootDown);
			GetComponent<tk2dSpriteAnimator>().Play("down");
			score = score +1;
			IsDown = true;
			foreach(Transform child in transform)
			{

				if (child.gameObject.name == "dd")
				{
					child.gameObject.SetActive(true);
					StartCoroutine("disappear");
				}
			}
		}
	}
	IEnumerator disappear() 
	{
		yield return new WaitForSeconds(1f);
		foreach (Transform child in transform)
		{
			
			if (child.gameObject.name == "dd")
			{
				child.gameObject.SetActive(false);
				
			}
		}

	}
	
	void Update () 
    {
	
    }

}
