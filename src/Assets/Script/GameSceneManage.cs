/*
 * Starts background music on load, copies the static Target.score into the score text every frame,
 * and stops the music once Timebar reports that time is over.
 */
using UnityEngine;

public class GameSceneManage : MonoBehaviour
{
	public tk2dTextMesh Score;
	public AudioClip BackMusic;
	void Start () 
	{
		EffectMusicController.Instance.Play(BackMusic);
	}

	void Update () 
	{
		Score.text = "" + Target.score;
		if (Timebar.istimeover)
		{
			EffectMusicController.Instance.Stop();
		}
	}

}
