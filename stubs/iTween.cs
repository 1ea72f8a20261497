// Stand-in for iTween: each tween is a component on the object it moves, updated every frame until its time is up.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	float time, t;
	List<Vector3> path;
	Vector3 amount, shake;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	static iTween Add (GameObject target, string kind, float time)
	{
		target.components.RemoveAll (c => c is iTween && ((iTween)c).kind == kind && kind != "shake");
		iTween i = target.AddComponent<iTween> ();
		i.kind = kind;
		i.time = time;
		return i;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		// Reads only time and path and moves along straight segments at even speed; real iTween
		// also honours keys such as easetype.
		iTween i = Add (target, "move", args.ContainsKey ("time") ? (float)args["time"] : 1f);
		i.path = new List<Vector3> { target.transform.position };
		i.path.AddRange ((Vector3[])args["path"]);
	}

	public static void ScaleTo (GameObject target, Vector3 scale, float time)
	{
		Add (target, "scale", time).path = new List<Vector3> { target.transform.localScale, scale };
	}

	public static void ShakePosition (GameObject target, Vector3 amount, float time)
	{
		Add (target, "shake", time).amount = amount;
	}

	public static void ShakePosition (GameObject target, Hashtable args)
	{
		ShakePosition (target, new Vector3 ((float)args["x"], (float)args["y"], 0), (float)args["time"]);
	}

	Vector3 At (float f)
	{
		float s = f * (path.Count - 1);
		int k = System.Math.Min ((int)s, path.Count - 2);
		return path[k] + (path[k + 1] - path[k]) * (s - k);
	}

	void Update ()
	{
		float f = t / time;
		t = System.Math.Min (t + Time.deltaTime, time);
		if (kind == "move")
			transform.position = transform.position + At (t / time) - At (f);
		else if (kind == "scale")
			transform.localScale = At (t / time);
		else
		{
			Vector3 r = t < time ? new Vector3 (Random.Range (-amount.x, amount.x), Random.Range (-amount.y, amount.y), 0) : new Vector3 ();
			transform.position = transform.position + r - shake;
			shake = r;
		}
		if (t >= time)
			gameObject.components.Remove (this);
	}
}

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;
	public static Vector3[] GetPath (string requestedName)
	{
		return Player.Scene ().Where (g => g.on).SelectMany (g => g.components).OfType<iTweenPath> ().First (p => p.pathName == requestedName).nodes;
	}
}
