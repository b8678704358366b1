// Stand-in for the Unity engine: the player loop, which the host program calls once a frame, the
// scene it runs, what the host holds for the player (touch, joystick, click, GUI button), and the
// engine's static services.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Plays Unity's player loop for the host, one Frame call at a time. Each call moves the clock,
	/// then sends Awake and Start to new scripts, contact and click messages, Update, due
	/// coroutines and repeats and OnGUI, in that order. It then removes objects whose destroy time
	/// has come, and last loads any level that was asked for. Loaders are registered per level and
	/// build each scene, and Print stays quiet while a loader runs.
	/// </summary>
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator steps;
			public double wakeAt;
			public float rate;
			public int frame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<Routine> repeats = new List<Routine> ();
		internal static readonly List<KeyValuePair<GameObject, double>> doomed = new List<KeyValuePair<GameObject, double>> ();
		static readonly Dictionary<int, Action> loaders = new Dictionary<int, Action> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static GameObject clicked;
		static bool loading;
		internal static int nextLevel = -1;
		const double slack = 1e-6;

		public static double time { get; private set; }
		public static int frames { get; private set; }
		public static int level { get; private set; } = -1;
		public static int loads { get; private set; }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>The screen is touched (Input.GetKey(KeyCode.Mouse0)).</summary>
		public static bool touch;
		/// <summary>What Input.GetAxis answers, by axis name.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		/// <summary>The label of the GUI button pressed in the next OnGUI pass.</summary>
		public static string guiPress;
		/// <summary>What the last OnGUI pass drew: textures with their alpha, buttons by label.</summary>
		public static readonly List<string> drawn = new List<string> ();

		public static void Register (int level, Action build)
		{
			loaders[level] = build;
		}

		/// <summary>A prefab: an object that stays out of the scene until Instantiate copies it in.</summary>
		public static GameObject Prefab (string name)
		{
			return new GameObject (name, false);
		}

		/// <summary>The player touches this object: its scripts get OnMouseDown in the next frame.</summary>
		public static void Click (GameObject target)
		{
			clicked = target;
		}

		public static void Frame (float deltaTime)
		{
			frames++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			StartScripts ();
			Touches ();
			if (!(clicked is null) && clicked.activeInHierarchy)
			{
				Tell (clicked, "OnMouseDown");
			}
			clicked = null;
			foreach (MonoBehaviour s in scripts.ToArray ())
			{
				if (s.runs)
				{
					s.Send ("Update");
				}
			}
			foreach (Routine r in routines.ToArray ())
			{
				if (!r.done && r.frame < frames && time + slack >= r.wakeAt && r.owner.gameObject.activeInHierarchy)
				{
					Step (r);
				}
			}
			foreach (Routine r in repeats.ToArray ())
			{
				if (time + slack >= r.wakeAt && r.owner.gameObject.activeInHierarchy)
				{
					r.wakeAt += r.rate;
					r.owner.Send (r.name);
				}
			}
			drawn.Clear ();
			foreach (MonoBehaviour s in scripts.ToArray ())
			{
				if (s.runs)
				{
					GUI.color = Color.white;
					s.Send ("OnGUI");
				}
			}
			guiPress = null;
			foreach (KeyValuePair<GameObject, double> d in doomed.ToArray ())
			{
				if (time + slack >= d.Value)
				{
					doomed.Remove (d);
					Remove (d.Key);
				}
			}
			if (nextLevel >= 0)
			{
				Load ();
			}
		}

		/// <summary>New scripts of active objects get Awake, then Start, also those that these make.</summary>
		static void StartScripts ()
		{
			List<MonoBehaviour> fresh;
			while ((fresh = scripts.FindAll (s => s.gameObject.activeInHierarchy && (!s.awoken || (!s.started && s.enabled)))).Count > 0)
			{
				foreach (MonoBehaviour s in fresh.Where (s => !s.awoken))
				{
					s.awoken = true;
					s.Send ("Awake");
				}
				foreach (MonoBehaviour s in fresh.Where (s => !s.started && s.enabled && s.gameObject.activeInHierarchy))
				{
					s.started = true;
					s.Send ("Start");
				}
			}
		}

		/// <summary>Colliders that begin to overlap get OnTriggerEnter, or OnCollisionEnter when neither is a trigger.</summary>
		static void Touches ()
		{
			// Colliders are spheres tested by the distance between their positions, with no
			// Rigidbody needed, and only entering is reported; Unity uses each collider's real
			// shape, needs a Rigidbody for these messages and also sends Stay and Exit.
			Collider[] all = Colliders ().ToArray ();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Length; i++)
			{
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius)
					{
						continue;
					}
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
					{
						continue;
					}
					if (a.isTrigger || b.isTrigger)
					{
						Tell (a.gameObject, "OnTriggerEnter", b);
						Tell (b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Tell (a.gameObject, "OnCollisionEnter", new Collision (b.gameObject));
						Tell (b.gameObject, "OnCollisionEnter", new Collision (a.gameObject));
					}
				}
			}
			touching = now;
		}

		internal static IEnumerable<Collider> Colliders ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Collider> ()).Where (c => c.enabled);
		}

		static void Tell (GameObject target, string message, params object[] args)
		{
			foreach (MonoBehaviour s in target.GetComponents<MonoBehaviour> ())
			{
				if (s.started && target.inScene)
				{
					s.Send (message, args);
				}
			}
		}

		internal static MethodInfo Method (Type type, string name)
		{
			MethodInfo method;
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue (key, out method))
			{
				methods[key] = method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			return method;
		}

		/// <summary>Runs a coroutine up to its next yield and sets when it wakes.</summary>
		internal static void Step (Routine r)
		{
			bool more;
			try
			{
				more = r.steps.MoveNext ();
			}
			catch (Exception e)
			{
				Report (e, r.owner, r.name);
				more = false;
			}
			if (!more)
			{
				r.done = true;
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			// Any yielded value other than WaitForSeconds, a nested coroutine included, resumes on
			// the next frame here, where Unity waits for a nested coroutine to finish.
			r.wakeAt = time + (wait == null ? 0 : wait.seconds);
			r.frame = frames;
			if (!routines.Contains (r))
			{
				routines.Add (r);
			}
		}

		internal static void EndCoroutines (Predicate<Routine> which)
		{
			foreach (Routine r in routines.FindAll (which))
			{
				r.done = true;
				routines.Remove (r);
			}
		}

		internal static void Add (GameObject o)
		{
			o.inScene = true;
			objects.Add (o);
			scripts.AddRange (o.GetComponents<MonoBehaviour> ());
		}

		static void Remove (GameObject o)
		{
			if (o.inScene)
			{
				o.inScene = false;
				o.destroyed = true;
				objects.Remove (o);
				scripts.RemoveAll (s => ReferenceEquals (s.gameObject, o));
				repeats.RemoveAll (r => ReferenceEquals (r.owner.gameObject, o));
				EndCoroutines (r => ReferenceEquals (r.owner.gameObject, o));
				Print ("removed: " + o.name);
			}
		}

		/// <summary>Destroys the scene's objects and calls the loader that the host registered.</summary>
		static void Load ()
		{
			level = nextLevel;
			nextLevel = -1;
			foreach (GameObject o in objects)
			{
				o.inScene = false;
				o.destroyed = true;
			}
			objects.Clear ();
			scripts.Clear ();
			routines.Clear ();
			repeats.Clear ();
			doomed.Clear ();
			touching.Clear ();
			clicked = null;
			Print ("loaded level " + level);
			loading = true;
			try
			{
				loaders[level] ();
			}
			finally
			{
				loading = false;
			}
			loads++;
		}

		/// <summary>Starts or stops an effect, printing the change.</summary>
		internal static void Turn (ref bool playing, bool on, string what, GameObject where)
		{
			if (playing != on)
			{
				playing = on;
				Print (what + (on ? " started: " : " stopped: ") + where.name);
			}
		}

		internal static void Report (Exception e, MonoBehaviour where, string message)
		{
			Print (e.GetType ().Name + ": " + e.Message + " (" + where.GetType ().Name + "." + message + " on " + where.gameObject.name + ")");
		}

		/// <summary>What a player sees or hears, one line as it happens; a scene being built is quiet.</summary>
		internal static void Print (string line)
		{
			if (!loading)
			{
				Console.WriteLine (line);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Mouse0 = 323
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key)
		{
			// Every key but Mouse0 reads as up in this stub, unlike Unity, which reads the
			// keyboard.
			return key == KeyCode.Mouse0 && Host.touch;
		}

		public static float GetAxis (string axisName)
		{
			float value;
			return Host.axes.TryGetValue (axisName, out value) ? value : 0f;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 screen, where Unity gives the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class GUI
	{
		public static Color color = Color.white;

		public static bool Button (Rect position, string text)
		{
			Host.drawn.Add ("[" + text + "]");
			return text == Host.guiPress;
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Host.drawn.Add (image.name + " " + color.a.ToString ("0.00"));
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.Print (message == null ? "Null" : message.ToString ());
		}

		/// <summary>
		/// Draws nothing, where Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Host.nextLevel = index;
		}

		public static void OpenURL (string url)
		{
			Host.Print ("opened URL " + url);
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel (int index)
		{
			Host.Print ("quality level " + index);
		}
	}

	/// <summary>Kept in a file beside the program, so that progress survives a restart.</summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static readonly Dictionary<string, int> values = File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}
	}
}
