// The example host: it does the engine host's part for the game. It builds scenes 0 and 1 from the
// game's classes (Scenes.cs), runs the frames at 60 a second and passes on the player's commands,
// one a line from standard input, each followed by a status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
	public const float frame = 1f / 60f;

	public static void Main ()
	{
		Game game = new Game ();
		Console.WriteLine (game.Status ());
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			if (line.Trim ().Length > 0)
			{
				game.Command (line);
			}
		}
	}

	public Game ()
	{
		Host.Register (0, Scenes.Menu);
		Host.Register (1, Scenes.House);
		Load (0);
	}

	/// <summary>Loads a scene and runs its first frame.</summary>
	public void Load (int level)
	{
		Application.LoadLevel (level);
		Step ();
	}

	/// <summary>One frame, and the first frame of a scene that it loaded.</summary>
	void Step ()
	{
		int loads = Host.loads;
		Host.Frame (frame);
		if (Host.loads != loads)
		{
			Host.Frame (frame);
		}
	}

	void Run (float seconds)
	{
		for (int i = (int)Math.Round (seconds / frame); i > 0; i--)
		{
			Step ();
		}
	}

	public void Command (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, 2);
		string what = words.Length > 1 ? words[1].Trim () : "";
		float seconds;
		GameObject target = Find (what);
		switch (words[0])
		{
			case "press":
				MainMenu menu = Host.Objects.Select (o => o.GetComponent<MainMenu> ()).FirstOrDefault (m => m != null);
				MethodInfo button = typeof (MainMenu).GetMethod (what, BindingFlags.Public | BindingFlags.Instance);
				if (menu == null || button == null)
				{
					Console.WriteLine ("no button " + what);
					return;
				}
				button.Invoke (menu, null);
				Step ();
				break;
			case "tap":
				Host.touch = true;
				Step ();
				Host.touch = false;
				break;
			case "click":
				if (target == null)
				{
					Console.WriteLine ("no object " + what);
					return;
				}
				Host.Click (target);
				Step ();
				break;
			case "gui":
				Host.guiPress = what;
				Step ();
				break;
			case "goto":
				GameObject player = GameObject.FindGameObjectWithTag ("Player");
				if (target == null || player == null)
				{
					Console.WriteLine ("can't go to " + what);
					return;
				}
				player.transform.position = target.transform.position + target.transform.forward * 1.5f;
				player.transform.LookAt (target.transform);
				Step ();
				break;
			case "walk":
			case "wait":
				if (!float.TryParse (what, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					Console.WriteLine ("not a number of seconds: " + what);
					return;
				}
				Host.axes["Vertical"] = words[0] == "walk" ? 1 : 0;
				Run (seconds);
				Host.axes["Vertical"] = 0;
				break;
			case "show":
				if (target == null)
				{
					Console.WriteLine ("no object " + what);
					return;
				}
				Show (target);
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				return;
		}
		Console.WriteLine (Status ());
	}

	/// <summary>The first active object of that name, or a copy of it; else a hidden one.</summary>
	public static GameObject Find (string name)
	{
		IEnumerable<GameObject> named = Host.Objects.Where (o => o.name == name || o.name == name + "(Clone)");
		return named.FirstOrDefault (o => o.activeInHierarchy) ?? named.FirstOrDefault ();
	}

	/// <summary>As Unity's Inspector shows it: active state, position and the scripts' public fields.</summary>
	static void Show (GameObject o)
	{
		Console.WriteLine (o.name + (o.activeSelf ? " (active)" : " (hidden)") + " at " + o.transform.position);
		foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour> ())
		{
			IEnumerable<string> fields = script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
				.Select (f => f.Name + "=" + Describe (f.GetValue (script)));
			Console.WriteLine ("  " + script.GetType ().Name + ": " + string.Join (", ", fields));
		}
	}

	static string Describe (object value)
	{
		if (value is Component)
		{
			value = ((Component)value).gameObject;
		}
		if (value is UnityEngine.Object)
		{
			return value as UnityEngine.Object == null ? "None" : ((UnityEngine.Object)value).name;
		}
		if (value is Array)
		{
			return "[" + string.Join (", ", ((Array)value).Cast<object> ().Select (Describe)) + "]";
		}
		return value == null ? "None" : value.ToString ();
	}

	/// <summary>The time, the scene, the player, the active texts and images, and what OnGUI drew.</summary>
	public string Status ()
	{
		List<string> parts = new List<string> { "t=" + Host.time.ToString ("0.00"), "scene " + Host.level };
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player != null)
		{
			parts.Add ("player " + player.transform.position);
		}
		foreach (GameObject o in Host.Objects.Where (o => o.activeInHierarchy))
		{
			Text text = o.GetComponent<Text> ();
			Image image = o.GetComponent<Image> ();
			if (text != null)
			{
				parts.Add (o.name + " \"" + text.text.Replace ("\n", " ") + "\"");
			}
			if (image != null)
			{
				parts.Add (o.name + " " + image.fillAmount.ToString ("0.00"));
			}
		}
		if (Host.drawn.Count > 0)
		{
			parts.Add ("drawn " + string.Join (" ", Host.drawn));
		}
		return "[" + string.Join (" | ", parts) + "]";
	}
}
