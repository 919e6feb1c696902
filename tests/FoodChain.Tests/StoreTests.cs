/*
 * Checks the store, rating, share, more-games and analytics paths by what they write to Game.Log.
 * Exact OpenURL lines are counted, and analytics hits are found by their __utm.gif prefix and utme
 * event. StartWith builds the saved progress, tutorials and rating counter before Program.Start,
 * so a test can begin with some levels already completed; the other tests begin with Game.Start
 * and go on with taps, swipes and level openings.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// Store links, the rating prompt, share, more games and analytics: nothing is reached, OpenURL and WWW
// write to the log. The lite edition stays lite.
[Collection("game")]
public class StoreTests
{
	/// <summary>
	/// These are whole log lines, matched exactly by Count.
	/// </summary>
	const string RateLink = "OpenURL: market://details?id=YOUR_ANDROID_LITE_PACKAGE_ID";
	const string FullLink = "OpenURL: market://details?id=YOUR_ANDROID_FULL_PACKAGE_ID";
	const string GameLink = "OpenURL: market://details?id=YOUR_ANDROID_OTHER_GAME_PACKAGE_ID";
	const string Win = "S......A";	// a squirrel that takes the golden acorn in one swipe

	// a start whose saved progress has this many completed levels of the Forest and every tutorial seen
	static void StartWith(int completed, int nextRate = 0)
	{
		Game.NewState();
		GameData gd = GameData.Instance;
		// The saved score is loaded before the level steps are saved on top of it.
		gd.DatabaseManager.LoadPlayerScore();
		for (int l = 1; l <= completed; l++)
			gd.DatabaseManager.SaveLevelSteps(1, l, 1);
		Game.SeeAllHelp();
		// nxtrate is written only when it is positive; otherwise StartWith does not touch it.
		if (nextRate > 0)
			PlayerPrefs.SetInt("nxtrate", nextRate);
		Program.Start(null);
	}

	static GameObject Ad(string child) { return mgUnityUtils.FindChild(mgVelnovioAds.Instance.Current, child); }

	static int Count(string line) { return Game.Log.FindAll(l => l == line).Count; }

	/// <summary>
	/// A line counts as a hit only if it is an analytics request and carries this exact utme value.
	/// </summary>
	static bool Hit(string utme) { return Game.Log.Exists(l => l.StartsWith("WWW: http://www.google-analytics.com/__utm.gif?") && l.Contains("utme=" + utme)); }

	[Fact]
	public void ShareLogsItsEventAndOpensTheShareDialog()
	{
		Game.Start();
		Game.Tap("btn_social");
		CultureInfo culture = CultureInfo.CurrentCulture;
		// The culture is restored in finally, so other tests keep the previous culture even if the
		// tap throws.
		CultureInfo.CurrentCulture = new CultureInfo("th-TH");	// another calendar: the hit's time is still seconds since 1970 (UTC)
		try
		{
			Game.Tap("btn_facebook");
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
		Assert.True(Hit("5(actions*share*mainmenu)(1)"));
		string hit = Game.Log.Find(l => l.Contains("utme=5(actions*share"));
		// The cookie value after __utma%3D is split on dots, and its third field is read as the
		// hit's time, which must lie within the last 60 seconds.
		long time = long.Parse(hit.Substring(hit.IndexOf("__utma%3D")).Split('.')[2]);
		Assert.InRange(time, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		Assert.Contains("OpenURL: https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3DYOUR_ANDROID_LITE_PACKAGE_ID", Game.Log);
	}

	[Fact]
	public void MainMenuRateOpensTheRatingLinkAndIsKeptAfterARestart()
	{
		string prefs = Path.GetTempFileName();
		Game.Start(prefs);
		Game.Tap("btn_rate");
		Assert.Equal(1, Count(RateLink));

		Game.Start(prefs);
		// The prefs file is removed once the second start has read it back.
		File.Delete(prefs);
		Assert.True(GameData.Instance.IsPreviouslyRated);
	}

	[Fact]
	public void PackageRateOpensTheRatingLinkAndThePackagesReloadOnFocus()
	{
		Game.Start();
		// Two leftward swipes bring the locked Swamp to the centre, and its rate button is tapped.
		Game.Run("tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1", "swipe 600 240 200 240", "wait 1");
		Game.Tap("button_Rate");
		Assert.Equal(1, Count(RateLink));
		Assert.True(GameData.Instance.IsPreviouslyRated);
		Assert.Equal(Constants.SCREEN_START, BaseCamera.PreviousScreen);

		// Pausing and resuming reloads the package screen, so the previous screen becomes the
		// package screen as well.
		Game.Run("pause", "resume", "wait 2");
		Assert.Equal(Constants.SCREEN_PACKAGE, BaseCamera.PreviousScreen);
		Assert.Equal(Constants.SCREEN_PACKAGE, BaseCamera.CurrentScreen);
		Assert.NotNull(Game.Find("button_Rate"));	// the Swamp stays locked
	}

	[Fact]
	public void RatingPromptOpensAtTheCountThenCloseOrRate()
	{
		// Two completed levels and a counter of 2 make the prompt open when the level opens,
		// covering the HUD.
		StartWith(2, 2);
		Game.OpenLevel(1, Win);
		Assert.NotNull(Game.Find("button_Rate"));
		Assert.Null(Game.Find("btn_menu"));
		Game.Tap("button_Close");
		Assert.Null(Game.Find("button_Rate"));
		Assert.NotNull(Game.Find("btn_menu"));
		Assert.Equal(0, Count(RateLink));

		// The counter is set back to 2 before each opening so that the prompt is due again.
		PlayerPrefs.SetInt("nxtrate", 2);
		Game.OpenLevel(1, Win);
		Game.Tap("button_Rate");
		Assert.Equal(1, Count(RateLink));
		Assert.True(Hit("5(actions*rate*popup)(1)"));
		Assert.NotNull(Game.Find("btn_menu"));

		PlayerPrefs.SetInt("nxtrate", 2);	// once rated, never again
		Game.OpenLevel(1, Win);
		Assert.Null(Game.Find("button_Rate"));
	}

	[Fact]
	public void FullVersionButtonsOpenTheFullGame()
	{
		Game.Start();
		Game.Tap("btn_fullVersion");
		Game.Run("tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1", "swipe 600 240 200 240", "wait 1");
		Game.Tap("btn_fullVersion");	// the locked Swamp
		Game.Run("swipe 200 240 600 240", "wait 1", "swipe 200 240 600 240", "wait 1", "tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1");
		Game.Tap("btn_fullVersion");	// the Forest's hard page, past the lite levels
		// There is one full-version link each from the start screen, the locked Swamp and the
		// Forest's hard page.
		Assert.Equal(3, Count(FullLink));
		Assert.True(GameData.Instance.islt);
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
	}

	[Fact]
	public void MoreGamesShowsTheAdThatClosesOrOpensItsStore()
	{
		Game.Start();
		Game.Tap("btn_moreGames");
		Game.Tap(Ad("close"));
		Assert.Null(Game.Find("Cryptica_Ad(Clone)"));
		Game.Tap("btn_moreGames");
		// Tapping the ad's background closes it and opens the other game's store link.
		Game.Tap(Ad("BG"));
		Assert.Null(Game.Find("Cryptica_Ad(Clone)"));
		Assert.Equal(1, Count(GameLink));
		Assert.Equal(Constants.SCREEN_START, BaseCamera.CurrentScreen);
	}

	[Fact]
	public void PauseShowsTheAdPastSixLevelsWhileMessagesAreOn()
	{
		// Seven completed levels is more than six, so the pause menu shows the ad; turning
		// messages off removes it.
		StartWith(7);
		Game.OpenLevel(1, Win);
		Game.Tap("btn_menu");
		Assert.NotNull(Game.Find("Pause_Ad(Clone)"));
		Game.Tap("btn_messages_pause");
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
		Game.Tap("btn_messages_pause");
		Game.Tap(Ad("BG"));
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
		Assert.Equal(1, Count(GameLink));
	}

	[Fact]
	public void PauseHasNoAdUpToSixLevels()
	{
		StartWith(6);
		Game.OpenLevel(1, Win);
		Game.Tap("btn_menu");
		Assert.NotNull(Game.Find("btn_resume_pause"));
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
	}

	[Theory]
	[InlineData(Win, "5(win*level*P1L1)(1)")]
	[InlineData("S.....WA", "5(lost*level*P1L1)(1)")]
	public void WinAndLostSendTheirHit(string board, string utme)
	{
		StartWith(0);
		Game.OpenLevel(1, board);
		Game.Swipe(Game.Piece('S'), 150, 0);
		Game.Run("wait 6");
		Assert.True(Hit(utme));
	}
}
