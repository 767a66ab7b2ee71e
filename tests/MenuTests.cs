/*
 * Tests the main menu by playing input lines through Player and checking what the engine prints to
 * the console. Each test gets a fresh instance, whose constructor clears the saved prefs file,
 * sends console output to a StringWriter and builds a Player. Play clears the writer before each
 * frame, so only the last frame's output is returned, while earlier frames set up state such as
 * the exit prompt.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the menu, played through the player as `dotnet run` plays typed frames.
/// </summary>
public class MenuTests
{
	const string ad = "interstitial <ADMOB_INTERSTITIAL_AD_UNIT_ID>";
	StringWriter screen = new StringWriter ();
	Player player;

	public MenuTests ()
	{
		// Player's constructor runs Start, which reads the saved sound setting, so the file is
		// removed first to keep one test's setting out of the next.
		File.Delete ("PlayerPrefs.txt");
		Console.SetOut (screen);
		player = new Player ();
	}

	/// <summary>Plays the frames and returns what the last one printed.</summary>
	string Play (params string[] lines)
	{
		foreach (string line in lines) {
			screen.GetStringBuilder ().Clear ();
			player.Frame (line);
		}
		return screen.ToString ();
	}

	[Fact]
	public void MenuIsDrawn ()
	{
		Assert.Equal ("draw logo\nbutton playBtn\nbutton moreGamesBtn\nbutton shareBtn\nbutton soundOffBtn\n", Play (""));
	}

	[Fact]
	public void SoundButtonIsSavedFollowedAndReadBack ()
	{
		Assert.DoesNotContain ("interstitial", Play ("click 100 650"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundsOn"));
		// The click stores 1 at once, but soundObj only turns active on the following empty frame.
		Assert.False (player.menu.soundObj.activeSelf);
		Assert.Contains ("button soundOnBtn", Play (""));
		Assert.True (player.menu.soundObj.activeSelf);
		Assert.True (new Player ().menu.soundOn);
		Play ("click 100 650", "");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundsOn"));
		Assert.False (player.menu.soundObj.activeSelf);
		// Like the stored 0 above, a stored 2 reads back as sound off.
		PlayerPrefs.SetInt ("SoundsOn", 2);
		Assert.False (new Player ().menu.soundOn);
	}

	[Fact]
	public void PlayShowsLoadingAndLoadsMain ()
	{
		string frame = Play ("click 1100 650");
		Assert.Contains (ad, frame);
		Assert.Contains ("draw loading", frame);
		// Splitting gives one more piece than there are matches, so subtracting one counts the
		// dots.
		Assert.Equal (3, frame.Split ("draw dot").Length - 1);
		Assert.Contains ("load level main", frame);
	}

	[Fact]
	public void EscapeOpensTheExitPrompt ()
	{
		Assert.Equal (ad + "\ndraw bg\ndraw textLabel\nbutton yesBtn\nbutton noBtn\nbutton rateUsBtn\n", Play ("escape"));
	}

	[Fact]
	public void NoGoesBackToTheMenu ()
	{
		Assert.Contains (ad, Play ("escape", "click 780 450"));
		Assert.Contains ("draw logo", Play (""));
	}

	[Fact]
	public void YesQuitsAfterOneSecond ()
	{
		Stopwatch watch = Stopwatch.StartNew ();
		// StartCoroutine runs the routine inline with Thread.Sleep, so the one-second wait falls
		// inside Play's elapsed time.
		Assert.Contains (ad + "\nquit", Play ("escape", "click 500 450"));
		Assert.True (watch.Elapsed.TotalSeconds >= 1);
	}

	[Fact]
	public void RateUsOpensTheStorePage ()
	{
		string frame = Play ("escape", "click 640 550");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.real.lion.hunting.sniper.shooting&hl=en", frame);
		Assert.DoesNotContain ("interstitial", frame);
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperPage ()
	{
		string frame = Play ("click 400 650");
		Assert.Contains (ad, frame);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleDeveloper", frame);
	}

	[Fact]
	public void ShareOpensFacebooksShareDialog ()
	{
		string frame = Play ("click 300 650");
		Assert.Contains ("open https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.real.lion.hunting.sniper.shooting%26hl%3Den", frame);
		Assert.DoesNotContain ("interstitial", frame);
	}

	[Fact]
	public void InterstitialNamesTheUnitAsItStands ()
	{
		string unit = AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID;
		// The ID is a shared static, so the finally block restores it even when the assert fails,
		// keeping the ad line other tests expect.
		AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID = "changed";
		try {
			Assert.Contains ("interstitial changed", Play ("escape"));
		} finally {
			AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID = unit;
		}
	}
}
