/*
 * Plays whole days through the shared command helpers and checks how a day ends and how the Energy
 * script answers time and cans. A win needs every musor object binned before PlayTo carries the
 * day's timer to 240. Meanwhile PlayTo switches each lit appliance off every second, so noise
 * never ends the day early; a loss just lets the timer run. The checks read PlayerPrefs keys,
 * scene objects and printed lines, and each test starts from House, which builds a fresh game.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DayTests : Play
{
	[Fact]
	public void AWonDayRingsUnlocksTheNextDayAndReturnsToTheMenu ()
	{
		// Zeroing the key first means the later 1 can only come from the win.
		PlayerPrefs.SetInt ("UnlockDay2", 0);
		House (1);
		BinAllLitter ();
		// The ticktock object must still be hidden at timer 215, show by 225, and give way to the
		// bell by 240.
		PlayTo (215);
		Assert.False (Obj ("ticktock").activeSelf);
		PlayTo (225);
		Assert.True (Obj ("ticktock").activeSelf);
		Assert.False (Obj ("bell").activeSelf);
		PlayTo (240);
		Assert.True (Obj ("bell").activeSelf && !Obj ("ticktock").activeSelf && !Obj ("joystick").activeSelf);
		Assert.Equal ("That's it for today, \nexcellent work.", Script<Text> ("message").text);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockDay2"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Win"));
		Assert.False (Script<FirstPersonExample> ("Player").enabled);
		// About four seconds after the bell, a fade is drawn with a nonzero black; two seconds
		// later the menu, level 0, is loaded.
		Do ("wait 4");
		Assert.Contains (Host.drawn, line => line.StartsWith ("black") && line != "black 0.00");
		Do ("wait 2");
		Assert.Equal (0, Host.level);
	}

	[Fact]
	public void ALostDayStopsThePlayerAndReturnsToTheMenu ()
	{
		House (1);
		PlayTo (240);
		Assert.Equal ("You did not collect all the garbage in time, \ntry again.", Script<Text> ("message").text);
		Assert.True (Obj ("bell").activeSelf);
		Assert.False (Script<CharacterController> ("Player").enabled);
		Assert.False (Script<FirstPersonExample> ("Player").enabled);
		Assert.False (Script<AudioSource> ("Player").enabled);
		Do ("wait 6");
		Assert.Equal (0, Host.level);
	}

	[Fact]
	public void Day6UnlocksDay7AndDay7UnlocksNothingWithItsOwnText ()
	{
		PlayerPrefs.SetInt ("UnlockDay7", 0);
		House (6);
		BinAllLitter ();
		PlayTo (240);
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockDay7"));
		Do ("wait 6");
		// Every unlock key is cleared before day 7, so the checks below show that winning day 7
		// set none of them.
		for (int day = 2; day <= 7; day++)
		{
			PlayerPrefs.SetInt ("UnlockDay" + day, 0);
		}
		House (7);
		BinAllLitter ();
		PlayTo (240);
		Assert.Equal ("Excellent! \nAll the work is done, \nnow one can say good-bye to this house.", Script<Text> ("message").text);
		for (int day = 2; day <= 7; day++)
		{
			Assert.Equal (0, PlayerPrefs.GetInt ("UnlockDay" + day));
		}
	}

	[Fact]
	public void EnergyDrainsToThirtySetsTheWalkAndANearCanAddsTwenty ()
	{
		House (1);
		Energy energy = Script<Energy> ("Player");
		// At 0.5 a second from 50 (see the next test), 45 seconds would give 27.5; it reads 30, so
		// the drain stops there.
		Do ("wait 45");
		Assert.Equal (30, energy.PlayerEnergy);
		Do ("walk 2");
		Assert.Equal (3, Obj ("Player").transform.position.z, 1);
		Do ("goto banka");
		string drink = Do ("click banka");
		Assert.Contains ("removed: banka(Clone)", drink);
		Assert.Contains ("sound drinksound from sounds", drink);
		// The near can adds 20 to the 30, and one of the nine energy-tagged cans is gone.
		Assert.Equal (50, energy.PlayerEnergy, 1);
		Assert.Equal (8, Count ("energy"));
	}

	[Fact]
	public void EnergyDrainsHalfASecondStaysAtMostFiftyAndAFarCanStays ()
	{
		House (1);
		// This click comes from the start position and is out of reach: 50 − 10 × 0.5 = 45 and all
		// nine cans remain. The later near click would give 65 but stops at 50.
		Do ("wait 10", "click banka");
		Assert.Equal (45, Script<Energy> ("Player").PlayerEnergy, 1);
		Assert.Equal (9, Count ("energy"));
		Do ("goto banka", "click banka");
		Assert.Equal (50, Script<Energy> ("Player").PlayerEnergy);
	}

	[Fact]
	public void TheFirstCanGroupGetsItsCanOnDay1Only ()
	{
		House (1);
		// Nine cans on day 1 against eight on day 3: only day 1 adds the first group's can.
		Assert.Equal (9, Count ("energy"));
		House (3);
		Assert.Equal (8, Count ("energy"));
	}

	[Fact]
	public void ACanLandingOnTheCrateRemovesIt ()
	{
		House (1);
		// By the end of loading the crate is already gone while the can remains.
		Assert.Null (Obj ("crate"));
		Assert.NotNull (Obj ("banka"));
	}
}
