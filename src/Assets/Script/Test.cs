/*
 * Gun controller. On each left click during play, it spends a bullet from the shared count and
 * plays a miss sound unless a target flagged a hit. It shows a shake and fog effect and moves the
 * gun sideways to follow the click. It also toggles the global volume from the sound button.
 */
using UnityEngine;
using System.Collections;

public class Test : MonoBehaviour
{
 	public GameObject Anchor;
	public GameObject Gun;
	public float distance;
	public AudioClip ShootMiss;
	public AudioClip NoneBullet;
	public GameObject Fog;
	public tk2dUIItem sound;
	public tk2dSlicedSprite soundimange;
	
	/// <summary>
	/// Shared bullet count: 5 at load, set to 6 by Box, and reset to 5 by Gameover.
	/// </summary>
	public static int count = 5;
	void Start ()
	{
		// Horizontal gun-to-anchor offset, captured once and kept while the gun follows clicks.
		distance = Gun.transform.position.x - Anchor.transform.position.x;

	}
	void OnEnable()
	{
		sound.OnClick += sound_OnClick;
	}
	void OnDisable() 
	{
		sound.OnClick -= sound_OnClick;
	}
	void sound_OnClick ()
	{
		// Only an exact volume of 1 counts as on; any other value is treated as muted and set to
		// 1.
		if (AudioListener.volume == 1)
		{
			soundimange.SetSprite("暂停-2");
			AudioListener.volume = 0;
		} else  
		{
			soundimange.SetSprite("暂停-1");
			AudioListener.volume = 1;
		}

	}


	
	IEnumerator HideFog () 
	{
		yield return new WaitForSeconds(0.5f);
		Fog.SetActive(false);
	}
	void Update()
	{

		if ((!Timebar.istimeover) && UIManage.isgamestart )
		{		

			if (Input.GetMouseButtonDown(0)  )
			{
				if (count != 0)
				{
					// A count of 6 means the click just reloaded through Box, so it plays no miss
					// sound.
					if ((!Target.IsDown) && (count != 6))
					{
						EffectMusicController.Instance.Play(ShootMiss);
					}
					Target.IsDown = false;
					count = count - 1;

					// After a reload the first click goes from 6 to 5 with no effect; each later
					// shot, from 5 to 4 and below, shakes the gun and shows fog.
					if (count <= 4)
					{
						iTween.ShakePosition(Gun,new Vector3(0f,0.1f,0f), 0.2f);
						Fog.SetActive(true);
						Fog.GetComponent<tk2dSpriteAnimator>().Play("Fog");
						StartCoroutine("HideFog");
					}
				} else
				{
					EffectMusicController.Instance.Play(NoneBullet);
				}
				// Runs even with no bullets left, so the gun still follows the click. The anchor
				// goes to the click's world position at z = -1, and the gun takes only its x plus
				// distance.
				Anchor.transform.position = new Vector3(camera.ScreenToWorldPoint(Input.mousePosition).x,camera.ScreenToWorldPoint(Input.mousePosition).y,-1f);
				Vector3 point = Gun.transform.position;
				Gun.transform.position = new Vector3(Anchor.transform.position.x + distance,point.y ,point.z);
			}

		}
	}
}
