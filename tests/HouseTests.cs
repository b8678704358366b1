/*
 * Checks the house level day by day. It covers how much litter each day spawns, carrying one piece
 * at a time to the bin, the timed switching on of pribor-tagged appliances, the noise they add,
 * and what follows when noise grows. Active lists the NaOBJ scripts whose activate is set, so
 * setting activate or sendnoise directly switches an appliance on without waiting. Noise is read
 * from NoiseLevel on Manager, where one appliance adds 25.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HouseTests : Play
{
	[Fact]
	public void LoaddaySetsTheLitterTheSwitchOnWaitAndTheDayNumber ()
	{
		// On day 7 the counter shows 8 pieces, both Manager scripts hold day 7, and one appliance
		// is on by 20 seconds, against 30 on day 1.
		House (7);
		Assert.Equal ("8", Script<Text> ("count").text);
		Assert.Equal (7, Script<ActivatePB> ("Manager").DayNumber);
		Assert.Equal (7, Script<DayEnd> ("Manager").DayNumber);
		Do ("wait 20");
		Assert.Single (Active ());
	}

	[Fact]
	public void EachDaySpawnsItsLitterAndAnotherLoaddayKeepsTheInspectorDay ()
	{
		// Pieces per day, indexed by day 0 to 7; day 0 spawns as many as day 1.
		int[] pieces = { 4, 4, 5, 5, 6, 6, 7, 8 };
		for (int day = 0; day <= 7; day++)
		{
			House (day);
			Assert.Equal (pieces[day], Count ("musor"));
			Assert.Equal (pieces[day].ToString (), Script<Text> ("count").text);
		}
		// A loadday of 0 leaves ActivatePB on day 1, and, as on day 1, nothing switches on in the
		// first 24 seconds.
		House (0);
		Assert.Equal (1, Script<ActivatePB> ("Manager").DayNumber);
		Do ("wait 24");
		Assert.Empty (Active ());
	}

	[Fact]
	public void LitterIsCarriedToTheBinUntilDayEndIsTold ()
	{
		House (1);
		// Standing at a piece draws the hand cursor at full alpha.
		Assert.Contains ("drawn hand 1.00", Do ("goto musor"));
		Assert.Contains ("shown: litterIcon", Do ("click musor"));
		Do ("goto trash");
		Assert.Contains ("sound binsound from sounds", Do ("click trash"));
		// Binning one of day 1's four pieces drops the counter to 3.
		Assert.Equal ("3", Script<Text> ("count").text);
		BinAllLitter ();
		// Once no piece is left, the next short wait prints the all-collected log and sets
		// musorsobran.
		Assert.Contains ("Весь мусор собран", Do ("wait 0.1"));
		Assert.True (Script<DayEnd> ("Manager").musorsobran);
	}

	[Fact]
	public void OnlyOnePieceIsCarriedAtATime ()
	{
		House (1);
		// The first click already carries a piece, so the second is refused and three stay tagged.
		Do ("goto musor", "click musor", "goto musor");
		Assert.Contains ("У вас уже есть мусор", Do ("click musor"));
		Assert.Equal (3, Count ("musor"));
	}

	[Fact]
	public void AnEmptyHandedClickAtTheBinOnlyLogs ()
	{
		House (1);
		// An empty-handed click at the bin plays no bin sound. The log line below is printed even
		// though the player now stands at a piece, and musorov stays 4.
		Assert.DoesNotContain ("binsound", Do ("goto trash", "click trash"));
		Do ("goto musor", "wait 0.1");
		Assert.Contains ("У вас нет мусора", Do ("click trash"));
		Assert.Equal (4, Script<Kvest> ("Manager").musorov);
	}

	[Fact]
	public void AfterTheWaitOneApplianceSwitchesOnAndTheNextWaitStarts ()
	{
		House (1);
		// On day 1 the first appliance comes on between 24 and 30 seconds and adds 25 noise; the
		// next 30 seconds add a second appliance.
		Do ("wait 24");
		Assert.Empty (Active ());
		Do ("wait 6");
		Assert.Single (Active ());
		Assert.Equal (25, Script<NoiseLevel> ("Manager").noise);
		Do ("wait 30");
		Assert.Equal (2, Active ().Length);
		// With all of them switched on, tea is turned off by hand, and the next timed switch-on
		// brings the count back to ten.
		foreach (GameObject pribor in GameObject.FindGameObjectsWithTag ("pribor"))
		{
			pribor.GetComponent<NaOBJ> ().activate = true;
		}
		Do ("wait 30", "goto tea", "click tea", "wait 30");
		Assert.Equal (10, Active ().Length);
	}

	[Fact]
	public void EachApplianceShowsItsOwnEffectAndARepeatedRequestAddsOnce ()
	{
		House (1);
		string[][] effects =
		{
			new[] { "tea", "particles started: teasteam", "sound on: tea" },
			new[] { "tualet", "shown: tualetsound", "particles started: water", "particles started: splash" },
			new[] { "mobilephone", "shown: mobilephonesound" },
			new[] { "record", "shown: recordsound" },
			new[] { "tv", "shown: tvnoise", "shown: tvsound" },
			new[] { "Printer", "shown: Printersound" },
			new[] { "pilesos", "shown: pilesossound" },
			new[] { "xolodilnik", "animation started: xolodilnik", "sound on: xolodilnik" },
			new[] { "piano", "shown: pianosound", "animator pianolid: open_plane = True" },
			new[] { "radio", "shown: radiosound" },
		};
		foreach (string[] effect in effects)
		{
			NaOBJ pribor = Script<NaOBJ> (effect[0]);
			// Setting both fields starts the appliance and asks it to add its noise; each row
			// lists the lines that appliance must print.
			pribor.activate = pribor.sendnoise = true;
			string shown = Do ("wait 0.1");
			Assert.All (effect.Skip (1), line => Assert.Contains (line, shown));
		}
		Assert.NotEqual (0, Obj ("record").transform.rotation.y);
		// A second noise request from the radio adds nothing: ten appliances at 25 each give 250.
		Script<NaOBJ> ("radio").sendnoise = true;
		Do ("wait 0.1");
		Assert.Equal (250, Script<NoiseLevel> ("Manager").noise);
	}

	[Fact]
	public void ANearClickSwitchesAnApplianceOffAndAFarOneDoesNot ()
	{
		House (1);
		Do ("wait 30");
		string name = Active ()[0].gameObject.name;
		// This click comes from where the player stands after loading, and it switches nothing
		// off.
		Do ("click " + name);
		Assert.Single (Active ());
		Assert.Contains ("drawn hand 1.00", Do ("goto " + name));
		string off = Do ("click " + name, "wait 0.1");
		Assert.Contains ("sound " + name + "off from " + name, off);
		// An appliance's effect is either hidden or stopped, so either line passes. Noise falls
		// from 25 back to 0.
		Assert.Matches ("hidden: |stopped: ", off);
		Assert.Empty (Active ());
		Assert.Equal (0, Script<NoiseLevel> ("Manager").noise);
	}

	[Fact]
	public void TheNoiseBarEasesTowardTheNoiseAndTheDoorHearsIt ()
	{
		House (1);
		// One second after the first switch-on, the main door's animator holds noiseanim 25 and
		// the bar has eased to 0.25 fill.
		Assert.Contains ("animator maindoor: noiseanim = 25", Do ("wait 31"));
		Assert.Equal (0.25f, Script<Image> ("noisebar").fillAmount, 2);
	}

	[Fact]
	public void AboveTwoHundredTheSwitchOnsStop ()
	{
		House (7);
		Do ("wait 14");
		// Noise above 200 is set before day 7's first switch-on at 20 seconds, so none happens,
		// and level 1 stays loaded.
		Script<NoiseLevel> ("Manager").noise = 201;
		Do ("wait 6");
		Assert.Equal (1, Host.level);
		Assert.Empty (Active ());
	}

	[Fact]
	public void TheMonsterComesAboveNinetyNineFadesToGameOverAndLoadsTheMenu ()
	{
		House (7);
		// Waits a second at a time, at most 90, until the monster's face shows.
		for (int second = 0; second < 90 && !Obj ("monsterface").activeSelf; second++)
		{
			Do ("wait 1");
		}
		Assert.True (Script<NoiseLevel> ("Manager").noise > 99);
		Assert.True (Script<DayEnd> ("Manager").timer < 1.1f);
		// After the face, a black fade is drawn; then gameover shows with nothing drawn; then the
		// menu loads, about 6.5 seconds in all.
		Do ("wait 2.5");
		Assert.Contains (Host.drawn, line => line.StartsWith ("black") && line != "black 0.00");
		Do ("wait 2.5");
		Assert.True (Obj ("gameover").activeSelf);
		Assert.Empty (Host.drawn);
		Do ("wait 1.5");
		Assert.Equal (0, Host.level);
	}
}
