// Stand-in for the Unity engine: a plain scene of GameObjects and components, and a small player loop
// that the start drives frame by frame, sending the messages Unity sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return a + b * -1; }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
	}

	public class Object
	{
		public string name;
		public static Object Instantiate (Object original)
		{
			GameObject g = ((GameObject)original).Copy (null);
			Player.roots.Add (g);
			g.Refresh ();
			return g;
		}
		/// <summary>
		/// A component passed here throws at the cast, whereas Unity removes it, and destroying a
		/// child object leaves it in the scene, since only roots are removed.
		/// </summary>
		public static void Destroy (Object o)
		{
			GameObject g = (GameObject)o;
			Player.roots.Remove (g);
			g.Refresh ();
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool on;
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null ? Player.roots.Contains (this) : transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Awake is not sent on adding; it waits for the object's next Refresh, whereas Unity wakes
		/// a component added to an active object at once.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public void SetActive (bool value)
		{
			activeSelf = value;
			Refresh ();
		}
		internal void Send (string message, params object[] args)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList ())
				m.Send (message, args);
		}
		internal void Refresh ()
		{
			bool active = activeInHierarchy;
			if (active != on)
			{
				on = active;
				foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList ())
				{
					if (active && !m.awoken)
					{
						m.awoken = true;
						m.Send ("Awake");
					}
					if (!active)
						Player.routines.RemoveAll (r => r.owner == m);
					m.Send (active ? "OnEnable" : "OnDisable");
				}
			}
			foreach (Transform t in transform)
				t.gameObject.Refresh ();
		}
		internal GameObject Copy (Transform parent)
		{
			GameObject g = new GameObject (parent == null ? name + "(Clone)" : name);
			g.activeSelf = activeSelf;
			g.transform.localPosition = transform.localPosition;
			g.components.AddRange (components.Skip (1).Select (c => c.Copy (g)));
			if (parent != null)
				g.transform.parent = parent;
			foreach (Transform t in transform)
				t.gameObject.Copy (g.transform);
			return g;
		}
		internal IEnumerable<GameObject> Tree ()
		{
			return transform.Cast<Transform> ().SelectMany (t => t.gameObject.Tree ()).Prepend (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		internal Component Copy (GameObject g)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = g;
			return c;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform up;
		List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent
		{
			get { return up; }
			set
			{
				// A null parent throws here, while Unity makes the object a root.
				up = value;
				value.children.Add (this);
			}
		}
		public Vector3 position
		{
			// Parent scale is ignored, unlike Unity.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}
		public void Translate (Vector3 v)
		{
			position = position + v;
		}
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		internal object Send (string message, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (this, args);
		}
		public void StartCoroutine (string methodName)
		{
			Player.Step (new Player.Routine { owner = this, name = methodName, e = (IEnumerator)Send (methodName) });
		}
		public void StopCoroutine (string methodName)
		{
			Player.routines.RemoveAll (r => r.owner == this && r.name == methodName);
		}
	}

	public class BoxCollider2D : Component
	{
		public Vector3 size;
		internal bool Overlaps (Vector3 p, Vector3 s)
		{
			Vector3 c = transform.position;
			return Math.Abs (c.x - p.x) * 2 < size.x + s.x && Math.Abs (c.y - p.y) * 2 < size.y + s.y;
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// Returns the point unchanged; Unity maps screen pixels to world space.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public class Animator : Component
	{
		public float speed = 1;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		bool playing;
		public void PlayOneShot (AudioClip clip)
		{
			if (AudioListener.volume > 0)
				Console.WriteLine ("sound: " + clip.name);
			playing = true;
		}
		public void Stop ()
		{
			if (playing && AudioListener.volume > 0)
				Console.WriteLine ("sound: stopped");
			playing = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool button, escape;
		/// <summary>
		/// Button index and key code are ignored, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return Input.button; }
		public static bool GetKeyUp (KeyCode key) { return escape; }
	}

	public static class Time
	{
		/// <summary>
		/// Fixed per frame here; Unity measures each frame.
		/// </summary>
		public const float deltaTime = Player.step;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Player.level = name;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> keys = new Dictionary<string, int> ();
		/// <summary>
		/// Kept in memory for the process only, unlike Unity, which saves preferences.
		/// </summary>
		public static int GetInt (string key) { return keys.GetValueOrDefault (key); }
		public static void SetInt (string key, int value)
		{
			keys[key] = value;
		}
	}

	public static class Player
	{
		public const float step = 0.02f;
		public static bool running = true;
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		internal static string level;
		internal static List<GameObject> roots = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		static int frame;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator e;
			public int at;
		}

		internal static void Step (Routine r)
		{
			routines.Remove (r);
			if (!r.e.MoveNext ())
				return;
			WaitForSeconds w = r.e.Current as WaitForSeconds;
			r.at = frame + Math.Max (1, w == null ? 0 : (int)Math.Round (w.seconds / step));
			routines.Add (r);
		}

		public static List<GameObject> Scene ()
		{
			return roots.SelectMany (g => g.Tree ()).ToList ();
		}

		static IEnumerable<BoxCollider2D> Boxes ()
		{
			return Scene ().Where (g => g.on).Select (g => g.GetComponent<BoxCollider2D> ()).Where (b => b != null);
		}

		public static void Frame ()
		{
			frame++;
			foreach (MonoBehaviour m in Scene ().SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ())
				if (m.gameObject.on && m.gameObject.components.Contains (m))
				{
					if (!m.started)
					{
						m.started = true;
						m.Send ("Start");
					}
					m.Send ("Update");
				}
			foreach (Routine r in routines.ToList ())
				if (routines.Contains (r) && r.at <= frame)
					Step (r);
			List<BoxCollider2D> boxes = Boxes ().ToList ();
			// Unlike Unity, no Rigidbody2D is needed for a collision.
			foreach (BoxCollider2D a in boxes)
				foreach (BoxCollider2D b in boxes)
					if (a == b || !a.Overlaps (b.transform.position, b.size))
						touching.Remove ((a, b));
					else if (touching.Add ((a, b)))
						a.gameObject.Send ("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
			if (level == null)
				return;
			foreach (GameObject g in roots.ToList ())
				Object.Destroy (g);
			levels[level] ();
			level = null;
			foreach (GameObject g in roots.ToList ())
				g.Refresh ();
		}

		public static void Click (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
			GameObject hit = Boxes ().Where (b => b.Overlaps (Input.mousePosition, new Vector3 ())).OrderBy (b => b.transform.position.z).Select (b => b.gameObject).FirstOrDefault ();
			Input.button = true;
			if (hit != null)
				hit.Send ("OnMouseDown");
			Frame ();
			Input.button = false;
			if (hit != null && hit.on)
				hit.Send ("OnMouseUpAsButton");
			Frame ();
		}

		public static void Esc ()
		{
			Input.escape = true;
			Frame ();
			Input.escape = false;
		}

		public static void Wait (float seconds)
		{
			for (int i = (int)Math.Round (seconds / step); i > 0 && running; i--)
				Frame ();
		}
	}
}
