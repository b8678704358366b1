/*
 * Checks the house's smaller interactions: doors and drawers that toggle when the player is near,
 * the notebook and effect cameras with their Back button, the one-time mannequin scare, the
 * enemy's spawn choice and pursuit, and the kettle and fridge. Some clicks depend on distance and
 * others do not, so a test goes to an object first only where the game requires it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Play
{
	[Fact]
	public void DoorsAndDrawersToggleWhenNear ()
	{
		House (1);
		// From the start position the door does not react.
		Assert.DoesNotContain ("TapOnObject", Do ("click door"));
		string open = Do ("goto door", "click door");
		Assert.Contains ("sound doorcreak from sounds", open);
		Assert.Contains ("animator door: TapOnObject = True", open);
		// A second near click closes it again.
		Assert.Contains ("TapOnObject = False", Do ("click door"));
		string[] drawers = { "cupboard", "drawer", "drawer2" };
		foreach (string drawer in drawers)
		{
			Do ("goto " + drawer, "click " + drawer);
		}
		Do ("wait 4");
		// After the swing, the cupboard's rotation z is about sin 45°, a 90° turn about z; drawer
		// moves from y 1 to 0.2 and drawer2 from x 20 to 19.2.
		Assert.Equal (0.71f, Obj ("cupboard").transform.localRotation.z, 2);
		Assert.Equal (0.2f, Obj ("drawer").transform.localPosition.y, 2);
		Assert.Equal (19.2f, Obj ("drawer2").transform.localPosition.x, 2);
		foreach (string drawer in drawers)
		{
			Do ("goto " + drawer, "click " + drawer);
		}
		Do ("wait 4");
		// The second round of clicks returns each one to its closed values.
		Assert.Equal (0, Obj ("cupboard").transform.localRotation.z, 2);
		Assert.Equal (1, Obj ("drawer").transform.localPosition.y, 2);
		Assert.Equal (20, Obj ("drawer2").transform.localPosition.x, 2);
	}

	[Fact]
	public void TheNotebookTakesTheCameraAndBackReturnsIt ()
	{
		House (1);
		Assert.Contains ("drawn hand 1.00", Do ("goto notebook"));
		Assert.Contains ("shown: notebookcamera", Do ("click notebook"));
		Do ("wait 2");
		// Within two seconds the notebook camera sits on notebookpos, and the joystick stays
		// hidden until Back.
		Assert.True (Vector3.Distance (Obj ("notebookcamera").transform.position, Obj ("notebookpos").transform.position) < 0.01f);
		Assert.False (Obj ("joystick").activeSelf);
		Assert.Contains ("hidden: notebookcamera", Do ("gui Back", "wait 0.1"));
		Assert.True (Obj ("joystick").activeSelf);
	}

	[Fact]
	public void TheCameraEffectRunsOnAClickOrStartcamAndBackReturns ()
	{
		House (1);
		// There is no goto: the effect starts from any distance, and setting startcam directly
		// starts it too.
		Assert.Contains ("shown: effectcamera", Do ("click deatheffect"));
		Assert.Contains ("hidden: effectcamera", Do ("gui Back", "wait 0.1"));
		Script<DeathEffect> ("deatheffect").startcam = true;
		Assert.Contains ("shown: effectcamera", Do ("wait 0.1"));
	}

	[Fact]
	public void TheDivanroomScaresOnceAndTheCreakCreaks ()
	{
		House (1);
		// The mannequin appears only on the first entry and is removed a second later; creak plays
		// creak1 or creak2.
		string scare = Do ("goto divanroom");
		Assert.Contains ("sound mannequinsound from divanroom", scare);
		Assert.Contains ("appeared: mannequin(Clone)", scare);
		Assert.Contains ("removed: mannequin(Clone)", Do ("wait 1"));
		Assert.Matches ("sound creak[12] from creak", Do ("goto creak"));
		Assert.DoesNotContain ("mannequin", Do ("goto divanroom"));
	}

	[Fact]
	public void TheEnemyMovesToASpawnPointThenFollowsThePlayerItSees ()
	{
		HashSet<int> reached = new HashSet<int> ();
		Transform enemy = null;
		// Each run reloads the house, up to 40 times, until the enemy has ended on each of three
		// spawns. FindIndex gives -1 for a spot off every spawn, and that fails the final check.
		for (int run = 0; run < 40 && reached.Count < 3; run++)
		{
			House (1);
			enemy = Obj ("enemy").transform;
			GameObject[] spawns = Script<Enemy> ("enemy").spawns;
			// The enemy starts on spawns[0]; within five seconds it logs the spawn line and stands
			// on one spawn.
			Assert.Equal (0, Vector3.Distance (enemy.position, spawns[0].transform.position), 3);
			Assert.Contains ("Спавн", Do ("wait 5"));
			reached.Add (Array.FindIndex (spawns, spawn => Vector3.Distance (enemy.position, spawn.transform.position) < 0.001f));
		}
		Assert.Equal (new[] { 0, 1, 2 }, reached.OrderBy (i => i));
		Assert.Single (Host.Objects, o => o.name == "ghost(Clone)");
		Do ("goto enemy");
		float near = Vector3.Distance (enemy.position, Obj ("Player").transform.position);
		Do ("wait 0.5");
		// Half a second of pursuit closes 0.5 of distance, so the enemy moves one unit a second.
		Assert.Equal (near - 0.5f, Vector3.Distance (enemy.position, Obj ("Player").transform.position), 2);
		Do ("wait 3");
		// One ghost exists after loading, and another appears within 3.5 seconds of the chase
		// starting.
		Assert.Equal (2, Host.Objects.Count (o => o.name == "ghost(Clone)"));
	}

	[Fact]
	public void TheKettleAndTheFridgeGoQuietWhenClicked ()
	{
		House (1);
		// Neither click needs a goto first.
		string kettle = Do ("click kettle");
		Assert.Contains ("particles stopped: kettlesteam", kettle);
		Assert.Contains ("sound stopped: kettle", kettle);
		Assert.Contains ("sound stopped: fridge", Do ("click fridge"));
	}
}
