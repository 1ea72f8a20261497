/*
 * Game-over panel. It slides in along a path and loads three stored top scores. On the first frame
 * with time over, it adds the current score, keeps the highest three, and saves the best as
 * "top1". Its restart button reloads the scene and resets the shared static flags and counters.
 */
using UnityEngine;
using System.Collections.Generic;
public class Gameover : MonoBehaviour
{
	public tk2dUIItem ReStart;
	public tk2dTextMesh finalScore;
	public tk2dTextMesh Highscore;

	public static int HighestScores;
	private int i;
	public static List<int> high;
	void Start ()
	{
		iTween.MoveTo (gameObject, iTween.Hash("path", iTweenPath.GetPath ("over1")));
		//高分榜得分保持
		high = new List<int>();
		high.Add(PlayerPrefs.GetInt("top1"));
		high.Add(PlayerPrefs.GetInt("top2"));
		high.Add(PlayerPrefs.GetInt("top3"));
	}
	void OnEnable()
	{
		ReStart.OnClick += ReStart_OnClick;
	}
	void OnDisable() 
	{
		ReStart.OnClick -= ReStart_OnClick;
	}
	void ReStart_OnClick() 
	{
		// Statics keep their values across a scene load, so they are set back to their starting
		// values here.
		Application.LoadLevel ("SHOOT");
		Timebar.istimeover = false;
		Test.count = 5;
		Target.score = 0;
		UIManage.isgamestart = false;
	}
	void Update ()
	{
		finalScore.text = "" + Target.score;
		// The counter i is never reset in this instance, so the body runs only once and later
		// frames break out at once.
		while (Timebar.istimeover)
		{
			if (i>=1)
			{
				break;
			} else
			{
				i = i + 1;
				high.Add(Target.score);
				high.Sort();
				// After the ascending sort, dropping index 0 keeps the three largest values. For
				// example, stored 5, 9, 2 plus a score of 7 sort to 2, 5, 7, 9 and become 5, 7, 9.
				// Only high[2], the best, is written back.
				high.RemoveAt(0);
				PlayerPrefs.SetInt("top1",high[2]);
				Highscore.text = "" + PlayerPrefs.GetInt("top1");
				HighestScores = PlayerPrefs.GetInt("top1");
			}
		}
	}


}
