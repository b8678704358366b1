/*
 * Checks the menu scene that Menu builds: the new-game camera path from notebook to instructions
 * to loading the house, the options panel's quality buttons, the day picker after a won day, the
 * link buttons and the ad buttons. Each button is pressed by name, and the printed lines show what
 * it called.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void NewGameGoesToTheNotebookThenTheInstructionsThenLoadsTheHouse ()
	{
		Menu ();
		// NewGame overwrites a saved loadday with 1.
		PlayerPrefs.SetInt ("loadday", 5);
		Assert.Contains ("sound click from Canvas", Do ("press NewGame"));
		Assert.Equal (1, PlayerPrefs.GetInt ("loadday"));
		// The tap prompt shows after ten seconds, with the camera at the notebook point.
		Do ("wait 10");
		Assert.True (Obj ("taptocont").activeSelf);
		Assert.True (Vector3.Distance (Obj ("menucamera").transform.position, Obj ("notebookpoint").transform.position) < 1);
		Do ("tap", "wait 2");
		Assert.False (Obj ("taptocont").activeSelf);
		Assert.True (Vector3.Distance (Obj ("menucamera").transform.position, Obj ("instrpoint").transform.position) < 1);
		// A second tap, at the instructions, shows the progress object and loads the house, level
		// 1.
		Assert.Contains ("shown: loadingprogress", Do ("tap"));
		Assert.Equal (1, Host.level);
	}

	[Fact]
	public void ATapBeforeTenSecondsDoesNotMoveOnToTheInstructions ()
	{
		Menu ();
		// A tap at five seconds is ignored, and toinstr is still false after ten seconds in all.
		Do ("press NewGame", "wait 5", "tap", "wait 5");
		Assert.False (Script<MainMenu> ("menu").toinstr);
	}

	[Fact]
	public void OptionsSetTheQualityAndBackReturnsToTheMainPanel ()
	{
		Menu ();
		Do ("press OpenOptions");
		Assert.True (Obj ("options").activeSelf && Obj ("back").activeSelf && !Obj ("main").activeSelf);
		string set = Do ("press Quality_Fastest", "press Quality_Simple", "press Quality_Fantastic");
		// Fastest, Simple and Fantastic set quality levels 0, 2 and 5.
		Assert.Contains ("quality level 0", set);
		Assert.Contains ("quality level 2", set);
		Assert.Contains ("quality level 5", set);
		Do ("press Back");
		Assert.True (Obj ("main").activeSelf && !Obj ("options").activeSelf && !Obj ("back").activeSelf);
	}

	[Fact]
	public void AfterAWonDayTheMenuOpensOnTheDayPickerAndDay1LoadsTheHouse ()
	{
		Menu (win: 1);
		// Win 1 opens the day picker and is reset to 0, so the next menu opens normally.
		Assert.True (Obj ("selectday").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Win"));
		PlayerPrefs.SetInt ("loadday", 4);
		Do ("press day1");
		Assert.Equal (1, Host.level);
		// Four pieces is day 1's count; the saved loadday of 4 would have given six.
		Assert.Equal (4, Count ("musor"));
	}

	[Fact]
	public void TheLinksOpenTheirAddresses ()
	{
		Menu ();
		// Each link button opens its own address.
		Assert.Contains ("opened URL https://play.google.com/store/apps/details?id=com.example.nightworker", Do ("press FullVersion"));
		Assert.Contains ("opened URL https://twitter.com/example_studio", Do ("press Twitter"));
	}

	[Fact]
	public void EachAdButtonCallsThePlugInAndShowsItsToast ()
	{
		Menu ();
		Assert.Contains ("ad banner shown", Do ("click showBanner"));
		Assert.Contains ("ad banner hidden", Do ("click hideBanner"));
		Assert.Contains ("ad margins 0.3, 0.3", Do ("click margin"));
		// The number in brackets is how many rules were set.
		Assert.Contains ("ad rules ALIGN_PARENT_LEFT, CENTER_VERTICAL (2)", Do ("click rules"));
		string align = Do ("click marginAlign");
		Assert.Contains ("ad rules ALIGN_PARENT_BOTTOM (1)", align);
		// Buttons that show a toast print the AndroidJavaObject built with the toast text and a
		// second number.
		Assert.Contains ("AndroidJavaObject admob.admob(You've just clicked margin&align, 0)", align);
		Assert.Contains ("AndroidJavaObject admob.admob(this text show when AdOpened, 1)", Do ("click interstitial"));
	}

	[Fact]
	public void MarginAndRulesDoNothingWithoutAnAdInstance ()
	{
		Menu ();
		Object.Destroy (Obj ("admob"));
		// The wait lets the Destroy take effect first. With no ad object, none of the three clicks
		// prints an ad line.
		Do ("wait 0.1");
		Assert.DoesNotContain ("ad ", Do ("click margin", "click rules", "click marginAlign"));
	}
}
