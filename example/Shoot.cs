// The start: builds the scene SHOOT in code, as the host would load it, and plays it from typed commands.
using System;
using System.Linq;
using UnityEngine;

public class Shoot
{
	/// <summary>
	/// Places the object relative to its parent, or makes it a scene root when there is none; a box
	/// above zero adds a square collider of that side, which Player.Click needs to hit it. For
	/// example, Make ("Start", 0, -10, null, 3), while it sits at (0, -10), is hit only where |x|
	/// and |y + 10| are both below 1.5.
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent, float box = 0)
	{
		GameObject g = new GameObject (name);
		if (parent == null)
			Player.roots.Add (g);
		else
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, 0);
		if (box > 0)
			g.AddComponent<BoxCollider2D> ().size = new Vector3 (box, box, 0);
		return g;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// GetPath finds these by name among active objects and takes the first match, so the names
	/// given here are all distinct.
	/// </summary>
	static void Path (GameObject g, string name, float x1, float y1, float x2, float y2)
	{
		iTweenPath p = g.AddComponent<iTweenPath> ();
		p.pathName = name;
		p.nodes = new Vector3[] { new Vector3 (x1, y1, 0), new Vector3 (x2, y2, 0) };
	}

	static void Build ()
	{
		GameObject cam = Make ("Main Camera", 0, 0, null);
		cam.AddComponent<Camera> ();
		cam.AddComponent<AudioSource> ();
		// Camera components are woken and updated in the order they are added, so
		// EffectMusicController sets its Instance in Awake before Test, UIManage and SceneControl
		// are woken.
		cam.AddComponent<EffectMusicController> ();
		Path (cam, "title1move1", 0, 8, 0, 4);
		Path (cam, "title1move2", 0, 8, 0, 12);
		Path (cam, "title2move1", -8, 2, 0, 2);
		Path (cam, "title2move2", 8, 2, 16, 2);
		Path (cam, "startmove1", 0, -6, 0, -2);
		Path (cam, "startmove2", 0, -6, 0, -10);
		Path (cam, "BG2move", 0, -6, 0, -12);
		Path (cam, "over1", 0, 6, 0, 0);

		GameObject title1 = Make ("Title1", 0, 12, null);
		title1.AddComponent<Title1> ();
		GameObject title2 = Make ("Title2", -16, 2, null);
		title2.AddComponent<Title2> ();
		GameObject bg2 = Make ("BG2", 0, 0, null);
		bg2.AddComponent<BG2> ();
		GameObject start = Make ("Start", 0, -10, null, 3);
		start.AddComponent<StartButton> ();
		Make ("start", 0, 0, start).AddComponent<tk2dSpriteAnimator> ();
		GameObject share = Make ("share", 5, -5, null, 1.5f);
		GameObject fankui = Make ("fankui", 7, -5, null, 1.5f);
		GameObject sound = Make ("sound", 9, -5, null, 1.5f);
		tk2dSlicedSprite icon = sound.AddComponent<tk2dSlicedSprite> ();
		icon.spriteName = "暂停-1";

		GameObject scene = Make ("GameScene", 0, 0, null);
		// Setting activeSelf sends nothing by itself; it takes effect because the level load
		// refreshes the roots after Build, and the scene's behaviours get no Awake until it is
		// activated.
		scene.activeSelf = false;
		GameSceneManage manage = scene.AddComponent<GameSceneManage> ();
		manage.Score = Make ("Score", -9, 4, scene).AddComponent<tk2dTextMesh> ();
		manage.BackMusic = Clip ("BackMusic");
		scene.AddComponent<Animator> ();
		scene.AddComponent<TimeoverAnimation> ();
		GameObject anchor = Make ("Anchor", 0, 0, scene);
		GameObject gun = Make ("Gun", 2, -5, scene);
		GameObject fog = Make ("Fog", 0, 1, gun);
		fog.activeSelf = false;
		fog.AddComponent<tk2dSpriteAnimator> ();
		GameObject box = Make ("box", -8, -4, scene, 2);
		box.AddComponent<Box> ().ReLoad = Clip ("ReLoad");
		box.AddComponent<ReLoad> ();
		Make ("clock", -7, 5.5f, scene, 1).tag = "colck";
		Make ("timebar", 8, 5.5f, scene, 2).AddComponent<Timebar> ();

		GameObject target = Make ("Target", 0, 0, null, 2);
		// Out of the roots, Target is a template that gets no messages; only copies from
		// Object.Instantiate, named Target(Clone), join the scene.
		Player.roots.Remove (target);
		target.AddComponent<Target> ().ShootDown = Clip ("ShootDown");
		target.AddComponent<tk2dSpriteAnimator> ();
		Make ("dd", 0, 1, target).activeSelf = false;
		FactorOfTarget factor = scene.AddComponent<FactorOfTarget> ();
		factor.Target = target;
		factor.one = Make ("one", -6, 1, scene);
		factor.two = Make ("two", -2, 1, scene);
		factor.three = Make ("three", 2, 1, scene);
		factor.four = Make ("four", 6, 1, scene);
		factor.five = Make ("five", -4, -2, scene);
		factor.six = Make ("six", 4, -2, scene);

		GameObject over = Make ("GameOver", 0, 12, null);
		over.activeSelf = false;
		Gameover gameover = over.AddComponent<Gameover> ();
		gameover.ReStart = Make ("Restart", 0, -2, over, 2).AddComponent<tk2dUIItem> ();
		gameover.finalScore = Make ("finalScore", -2, 1, over).AddComponent<tk2dTextMesh> ();
		gameover.Highscore = Make ("Highscore", 2, 1, over).AddComponent<tk2dTextMesh> ();

		Test test = cam.AddComponent<Test> ();
		test.Anchor = anchor;
		test.Gun = gun;
		test.ShootMiss = Clip ("ShootMiss");
		test.NoneBullet = Clip ("NoneBullet");
		test.Fog = fog;
		test.sound = sound.AddComponent<tk2dUIItem> ();
		test.soundimange = icon;
		UIManage ui = cam.AddComponent<UIManage> ();
		ui.StartGame = start.AddComponent<tk2dUIItem> ();
		ui.Title1 = title1;
		ui.Title2 = title2;
		ui.BG2 = bg2;
		ui.fankui = fankui;
		ui.share = share;
		ui.sound = sound;
		SceneControl control = cam.AddComponent<SceneControl> ();
		control.GameOver = over;
		control.GameScene = scene;
		control.share = share.AddComponent<tk2dUIItem> ();
		control.fankui = fankui.AddComponent<tk2dUIItem> ();
	}

	static void Show ()
	{
		// Prints each active object in tree order with its world position to two decimals and any
		// text, sprite or clip; a missing component gives null, which prints as nothing.
		foreach (GameObject g in Player.Scene ().Where (g => g.activeInHierarchy))
			Console.WriteLine ("  {0} ({1:0.##}, {2:0.##}) {3}{4}{5}", g.name, g.transform.position.x, g.transform.position.y, g.GetComponent<tk2dTextMesh> ()?.text, g.GetComponent<tk2dSlicedSprite> ()?.spriteName, g.GetComponent<tk2dSpriteAnimator> ()?.clip);
	}

	public static void Begin ()
	{
		// LoadLevel only records the name; at the end of the Frame that follows, the old roots are
		// destroyed, Build runs and the new roots are refreshed, giving Awake and OnEnable, while
		// Start and Update wait for the next frame.
		Player.levels["SHOOT"] = Build;
		Application.LoadLevel ("SHOOT");
		Player.Frame ();
	}

	public static void Main ()
	{
		Begin ();
		Show ();
		string line;
		// The running check comes before ReadLine, so once the exit service clears it no further
		// line is read.
		while (Player.running && (line = Console.ReadLine ()) != null)
		{
			// Extra spaces are dropped; click costs two frames, esc one, and wait runs seconds /
			// 0.02 frames, rounded, so wait 3 is 150 frames.
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			if (w.Length == 3 && w[0] == "click" && float.TryParse (w[1], out x) && float.TryParse (w[2], out y))
				Player.Click (x, y);
			else if (line.Trim () == "esc")
				Player.Esc ();
			else if (w.Length == 2 && w[0] == "wait" && float.TryParse (w[1], out x))
				Player.Wait (x);
			else
			{
				// Unknown lines print this help and skip Show, using no frames.
				Console.WriteLine ("commands: click X Y, esc, wait SECONDS");
				continue;
			}
			Show ();
		}
	}
}
