/*
 * Shares its last-awoken instance through a static field and plays or stops clips on its
 * AudioSource.
 */
using UnityEngine;

public class EffectMusicController : MonoBehaviour
{
	public static EffectMusicController Instance;
	void Awake ()
	{
		Instance = this;
	}
	public void Play (AudioClip clip)
	{
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
	public void Stop ()
	{
		GetComponent<AudioSource>().Stop();
	}
}
