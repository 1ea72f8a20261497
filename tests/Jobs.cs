/*
 * These xUnit tests reload the game through Shoot.Begin in each test's constructor, drive it with
 * the Player's clicks, frames and waits, and check positions, texts and captured console output.
 * The constructor first resets the static state the game keeps. PlayerPrefs is left alone, so a
 * stored best score can carry over between tests. One second of waiting is 50 frames, and a click
 * is two frames. Find takes the last active object of a name in scene order, which for targets is
 * the newest clone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Jobs
{
	StringWriter output = new StringWriter ();

	public Jobs ()
	{
		Target.score = 0;
		Test.count = 5;
		Timebar.istimeover = false;
		UIManage.isgamestart = false;
		AudioListener.volume = 1;
		Player.running = true;
		Console.SetOut (output);
		Shoot.Begin ();
	}

	static GameObject Find (string name)
	{
		return Player.Scene ().LastOrDefault (g => g.name == name && g.activeInHierarchy);
	}

	static void Click (GameObject g)
	{
		Player.Click (g.transform.position.x, g.transform.position.y);
	}

	/// <summary>
	/// About 150 frames let the title screen settle before Start is clicked, then 150 more pass
	/// before the test goes on.
	/// </summary>
	static void Play ()
	{
		Player.Wait (3);
		Click (Find ("Start"));
		Player.Wait (3);
	}

	/// <summary>
	/// Runs frames until a target clone is active; it never returns if none appears.
	/// </summary>
	static GameObject NextTarget ()
	{
		while (Find ("Target(Clone)") == null)
			Player.Frame ();
		return Find ("Target(Clone)");
	}

	/// <summary>
	/// One hit scores 1, and 30 s is past the 26 to 28 s after which TimeRunsOut expects the game
	/// over screen.
	/// </summary>
	static void GameOverWithAHit ()
	{
		Play ();
		Click (NextTarget ());
		Player.Wait (30);
	}

	static void Near (string name, float x, float y)
	{
		Assert.Equal (x, Find (name).transform.position.x, 1);
		Assert.Equal (y, Find (name).transform.position.y, 1);
	}

	static string Text (string name)
	{
		return Find (name).GetComponent<tk2dTextMesh> ().text;
	}

	void Ends (string text)
	{
		Assert.EndsWith (text, output.ToString ());
	}

	int Count (string pattern)
	{
		return Regex.Matches (output.ToString (), pattern).Count;
	}

	[Fact]
	public void TitleScreenSlidesIn ()
	{
		Player.Wait (2.4f);
		Assert.NotEqual (0, Find ("Title1").transform.position.x);
		Player.Wait (1);
		Near ("Title1", 0, 4);
		Near ("Title2", 0, 2);
		Near ("Start", 0, -2);
		Assert.Equal ("StartAnimation", Find ("start").GetComponent<tk2dSpriteAnimator> ().clip);
	}

	[Fact]
	public void StartShowsTheGame ()
	{
		Play ();
		Near ("Title1", 0, 12);
		Near ("Title2", 16, 2);
		Near ("Start", 0, -10);
		Near ("BG2", 0, -12);
		Assert.Null (Find ("start").GetComponent<tk2dSpriteAnimator> ().clip);
		Assert.Null (Find ("share") ?? Find ("fankui") ?? Find ("sound"));
		Assert.NotNull (Find ("GameScene"));
		Ends ("sound: BackMusic\n");
	}

	[Fact]
	public void TargetsPopUpAtTheSpots ()
	{
		Play ();
		List<Vector3> spots = new[] { "one", "two", "three", "four", "five", "six" }.Select (n => Find (n).transform.position).ToList ();
		Dictionary<GameObject, int> born = new Dictionary<GameObject, int> ();
		Vector3 last = new Vector3 ();
		// Over 10 s, at most four targets are up at once, each stands on one of the six spots and
		// lives at most 125 frames, 2.5 s.
		for (int f = 0; f < 500; f++)
		{
			Player.Frame ();
			List<GameObject> now = Player.Scene ().FindAll (g => g.name == "Target(Clone)");
			Assert.True (now.Count <= 4);
			foreach (GameObject g in now)
			{
				if (born.TryAdd (g, f))
					Assert.NotEqual (last, last = g.transform.position);
				Assert.Contains (g.transform.position, spots);
				Assert.True (f - born[g] <= 125);
			}
		}
	}

	[Fact]
	public void ShotsSpendBullets ()
	{
		Play ();
		// (3, -4) hits no box: the nearest spot, (4, -2), has a 2-wide box reaching down only to y
		// -3.
		Player.Click (3, -4);
		Near ("Anchor", 3, -4);
		Assert.Equal (5, Find ("Gun").transform.position.x, 1);
		Assert.NotEqual (-5, Find ("Gun").transform.position.y);
		Assert.Equal ("Fog", Find ("Fog").GetComponent<tk2dSpriteAnimator> ().clip);
		Player.Wait (0.6f);
		Assert.Null (Find ("Fog"));
		// With five bullets set in the constructor, the first click and four of these miss, and
		// the fifth finds the gun empty.
		for (int i = 0; i < 5; i++)
			Player.Click (3, -4);
		Assert.Equal (5, Count ("sound: ShootMiss"));
		Ends ("sound: NoneBullet\n");
	}

	[Fact]
	public void HitScores ()
	{
		Play ();
		GameObject target = NextTarget ();
		Click (target);
		Ends ("shoot\nsound: ShootDown\n");
		Assert.Equal ("down", target.GetComponent<tk2dSpriteAnimator> ().clip);
		Assert.NotNull (Find ("dd"));
		Assert.Equal ("1", Text ("Score"));
		Player.Wait (1);
		Assert.Null (Find ("dd"));
	}

	[Fact]
	public void BoxReloads ()
	{
		Play ();
		for (int i = 0; i < 5; i++)
			Player.Click (3, -4);
		Click (Find ("box"));
		Ends ("sound: ReLoad\n");
		for (int i = 0; i < 6; i++)
			Player.Click (3, -4);
		Assert.Equal (10, Count ("sound: ShootMiss"));
		Assert.Contains (Enumerable.Range (0, 20), i => { Player.Frame (); return Find ("box").transform.localScale.x < 0.8f; });
	}

	[Fact]
	public void TimeRunsOut ()
	{
		Play ();
		Player.Wait (26);
		Assert.Null (Find ("GameOver"));
		Player.Wait (2);
		Assert.NotNull (Find ("GameOver"));
		Assert.Equal (0, Find ("GameScene").GetComponent<Animator> ().speed);
		float x = Find ("timebar").transform.position.x;
		Player.Click (3, -4);
		Assert.Equal (x, Find ("timebar").transform.position.x);
		Ends ("sound: stopped\n");
	}

	[Fact]
	public void GameOverShowsTheScores ()
	{
		// The expected best is the stored one or the single hit's 1, whichever is higher, read
		// before the game can write it.
		int best = Math.Max (PlayerPrefs.GetInt ("top1"), 1);
		GameOverWithAHit ();
		Near ("GameOver", 0, 0);
		Assert.Equal ("1", Text ("finalScore"));
		Assert.Equal ("" + best, Text ("Highscore"));
	}

	[Fact]
	public void RestartPlaysAgain ()
	{
		GameOverWithAHit ();
		Click (Find ("Restart"));
		Assert.Null (Find ("GameScene") ?? Find ("GameOver"));
		Play ();
		Assert.Equal ("0", Text ("Score"));
		float x = Find ("timebar").transform.position.x;
		for (int i = 0; i < 5; i++)
			Player.Click (3, -4);
		Assert.True (Find ("timebar").transform.position.x < x);
		Assert.Equal (5, Count ("sound: ShootMiss"));
	}

	[Fact]
	public void SoundButtonMutes ()
	{
		Click (Find ("sound"));
		Assert.Equal ("暂停-2", Find ("sound").GetComponent<tk2dSlicedSprite> ().spriteName);
		Assert.Equal (0, AudioListener.volume);
		Click (Find ("sound"));
		Assert.Equal ("暂停-1", Find ("sound").GetComponent<tk2dSlicedSprite> ().spriteName);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void ShareTellsTheBestScore ()
	{
		GameOverWithAHit ();
		Click (Find ("Restart"));
		Click (Find ("share"));
		Ends ("share: 哈哈哈哈！我在狂欢节射击中得了" + PlayerPrefs.GetInt ("top1") + "分，快来挑战我把\n");
	}

	[Fact]
	public void FeedbackOpens ()
	{
		Click (Find ("fankui"));
		Ends ("feedback\n");
	}

	[Fact]
	public void TwoQuickEscExit ()
	{
		// The first two esc presses, 150 frames apart, must not exit; the last two, with only an
		// unknown command and so no frames between them, must, and bar stays unread.
		Console.SetIn (new StringReader ("esc\nwait 3\nesc\nfoo\nesc\nbar\n"));
		Shoot.Main ();
		Assert.Matches ("commands(.|\n)*exit\n", output.ToString ());
		Assert.Equal (1, Count ("exit"));
		Assert.Equal ("bar", Console.In.ReadLine ());
	}

	[Fact]
	public void MistakesDoNothing ()
	{
		// Clicks on the box before play, on a target with an empty gun, and after time is up must
		// do nothing; only the one timely reload counts.
		Player.Click (-8, -4);
		Play ();
		for (int i = 0; i < 5; i++)
			Player.Click (3, -4);
		Click (NextTarget ());
		Click (Find ("box"));
		Player.Wait (30);
		Click (Find ("box"));
		Click (NextTarget ());
		Assert.Equal (0, Count ("shoot"));
		Assert.Equal (1, Count ("ReLoad"));
	}
}
