// Plays the game through the example host's own commands, as a player does, and reads what the
// player gets: the lines printed as things happen, the scene's objects and the scripts' fields.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play
{
	readonly StringWriter output = new StringWriter ();
	protected Game game;

	protected Play ()
	{
		Console.SetOut (output);
	}

	protected void Menu (int win = 0)
	{
		PlayerPrefs.SetInt ("Win", win);
		game = new Game ();
	}

	protected void House (int day)
	{
		Menu ();
		PlayerPrefs.SetInt ("loadday", day);
		game.Load (1);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Do (params string[] commands)
	{
		int from = output.GetStringBuilder ().Length;
		foreach (string command in commands)
		{
			game.Command (command);
		}
		return output.GetStringBuilder ().ToString (from, output.GetStringBuilder ().Length - from);
	}

	protected static GameObject Obj (string name)
	{
		return Game.Find (name);
	}

	protected static T Script<T> (string name) where T : Component
	{
		return Game.Find (name).GetComponent<T> ();
	}

	protected static int Count (string tag)
	{
		return GameObject.FindGameObjectsWithTag (tag).Length;
	}

	protected static NaOBJ[] Active ()
	{
		return GameObject.FindGameObjectsWithTag ("pribor").Select (o => o.GetComponent<NaOBJ> ()).Where (n => n.activate).ToArray ();
	}

	/// <summary>Plays on until the day's timer reaches the time, switching off each appliance that comes on.</summary>
	protected void PlayTo (float seconds)
	{
		for (DayEnd day = Script<DayEnd> ("Manager"); day.timer < seconds && Host.level == 1; Do ("wait 1"))
		{
			foreach (NaOBJ on in Active ())
			{
				Do ("goto " + on.gameObject.name, "click " + on.gameObject.name);
			}
		}
	}

	protected void BinAllLitter ()
	{
		for (int piece = 0; piece < 8 && Count ("musor") > 0; piece++)
		{
			Do ("goto musor", "click musor", "goto trash", "click trash");
		}
	}
}
