using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Pause, settings and help (jobs 13, 2, 14) in a level of package 1 opened from the level screen.
[Collection("game")]
public class PauseSettingsHelpTests
{
	// Starts the game and plays level 1 whose first row holds these pieces (the rest empty); seen: the
	// tutorial windows approved before.
	static void Play(string prefs, string row, bool seen)
	{
		Game.Start(prefs);
		if (seen)
			Game.SeeAllHelp();
		Game.SetLevels(1, row);
		// Taps go to the package screen, then Forest, then mark 01, each followed by two seconds.
		Game.Run("tap 400 240", "wait 2", "tap 400 250", "wait 2", "tap 170 363", "wait 2");
	}

	static int Count(string name)
	{
		return new List<GameObject>(Player.ActiveObjects()).FindAll(g => g.name == name).Count;
	}

	static Vector3 Squirrel()
	{
		return Game.Piece('S').scriptBoardObject.transform.position;
	}

	// the player's swipe to the right from the squirrel, then these commands
	static void SwipeSquirrel(params string[] then)
	{
		Game.Swipe(Game.Piece('S'), 150, 0);
		Game.Run(then);
	}

	// where the pieces of the help window's mini board are
	static string MiniBoard()
	{
		string s = "";
		foreach (Transform t in mgUnityUtils.FindChild(goHelp.Instance.gameObject, "Root").transform)
			s += t.position + " ";
		return s;
	}

	static bool MusicPlaying()
	{
		return new List<AudioSource>(enGameMusic.Instance.gameObject.GetComponentsInChildren<AudioSource>()).Exists(a => a.isPlaying);
	}

	[Fact]
	public void PauseOpensFromHudKeysAndAppPauseStopsTimeAndResumes()
	{
		Play(null, "S.....A.", true);
		foreach (string open in new[] { "btn_menu", "key Escape", "key Menu", "pause" })
		{
			if (open == "btn_menu")
				Game.Tap(open);
			else
				Game.Run(open, "resume", "wait 1");
			Assert.Equal(1, Count("btn_resume_pause"));
			Assert.Equal(0f, Time.timeScale);
			// Two taps leave the music setting as it was, and time stays stopped.
			Game.Tap("btn_music_pause");
			Game.Tap("btn_music_pause");
			Assert.Equal(0f, Time.timeScale);
			// The Menu key both opens and closes the pause menu.
			if (open == "key Menu")
				Game.Run("key Menu", "wait 1");
			else
				Game.Tap("btn_resume_pause");
			Assert.Equal(0, Count("btn_resume_pause"));
			Assert.Equal(1f, Time.timeScale);
		}

		// paused while the squirrel rolls: it stays where it is, then goes on to the golden acorn
		SwipeSquirrel("key Escape", "wait 1");
		Vector3 paused = Squirrel();
		// With timeScale at 0 the squirrel stays put for the whole two seconds.
		Game.Run("wait 2");
		Assert.Equal(paused, Squirrel());
		Game.Tap("btn_resume_pause");
		// Three more seconds bring it to the golden acorn at column 6, which wins the level.
		Game.Run("wait 3");
		Assert.Equal(Constants.GAME_STATUS_WIN, GameData.Instance.GameStatus);
	}

	[Fact]
	public void PauseMenuRestartsShowsThePackagesHelpAndOpensTheLevelMenu()
	{
		// The tree at column 3 stops the squirrel at column 2, so the move counts without a win.
		Play(null, "S..^...A", true);
		Vector3 start = Squirrel();
		SwipeSquirrel("wait 2");
		Assert.Equal(1, GameData.Instance.NumOfMoves);

		Game.Tap("btn_menu");
		Game.Tap("btn_restart_pause");
		Game.Run("wait 1");
		Assert.Equal(0, GameData.Instance.NumOfMoves);
		Assert.Equal(start, Squirrel());

		// help: the four windows of package 1 (13-16, hand demos 1-4); the board behind them does not move
		Game.Tap("btn_menu");
		Game.Tap("btn_help_pause");
		// The swipe made during each window must not reach the board, as the move count of 0 below
		// shows.
		for (int i = 0; i < 4; i++)
		{
			Assert.True(GameData.Instance.IsHelpDisplayed);
			Assert.True(GameData.Instance.isGUILayerActive);
			Assert.Equal("ANM_help_window" + (i + 1), goHandHelper.Instance.animationName);
			SwipeSquirrel("wait 5");
			Game.Tap("Help_button_ok");
		}
		Assert.False(GameData.Instance.IsHelpDisplayed);
		Assert.Equal(0, GameData.Instance.NumOfMoves);

		Game.Tap("btn_menu");
		Game.Tap("btn_levelMenu_pause");
		Game.Run("wait 1");
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MusicAndSoundsSwitchInBothMenusAndAreKeptAfterAStart()
	{
		// A real file lets the settings outlive the later Starts; it is deleted in finally.
		string prefs = Path.GetTempFileName();
		try
		{
			Game.Start(prefs);
			Assert.True(MusicPlaying());
			Game.Tap("btn_settings");
			Game.Tap("btn_music");
			Game.Tap("btn_soundFx");
			Assert.False(MusicPlaying());

			// Play starts again with the same file, so the music stays off.
			Play(prefs, "S.....A.", true);
			Game.Tap("btn_menu");
			Assert.False(MusicPlaying());
			// With effects off, no sound is played.
			Assert.DoesNotContain(Game.Log, l => l.StartsWith("Playing "));
			Game.Tap("btn_music_pause");
			Game.Tap("btn_sfx_pause");
			Game.Tap("btn_messages_pause");
			Assert.True(MusicPlaying());
			Game.Tap("btn_resume_pause");
			// With effects on again, the resume tap's button sound is logged.
			Assert.Contains("Playing Effects\\PressButton(1)", Game.Log);

			Game.Start(prefs);
			Assert.True(GameData.Instance.IsMusicOn);
			Assert.True(GameData.Instance.IsSFXOn);
			Assert.False(GameData.Instance.MessagesOn);
		}
		finally
		{
			File.Delete(prefs);
		}
	}

	[Fact]
	public void TutorialShowsTheUnseenWindowsOnceWithTheirDemos()
	{
		// S and A: window 13; the hog: 15 and 16
		Play(null, "S..H...A", false);
		Assert.True(GameData.Instance.IsHelpDisplayed);
		Assert.Null(Game.Find("btn_menu"));
		string before = MiniBoard();
		Game.Run("wait 5");
		// The demo moves the mini board within five seconds.
		Assert.NotEqual(before, MiniBoard());
		Game.Tap("Help_button_ok");

		// replay: window 15 from its start again
		before = MiniBoard();
		Game.Run("wait 5");
		string after = MiniBoard();
		Assert.NotEqual(before, after);
		Game.Tap("Help_button_restart");
		// Restart puts the mini board back at once.
		Assert.Equal(before, MiniBoard());
		Game.Run("wait 1");
		Assert.True(goHandHelper.Instance.animation.IsPlaying("ANM_help_window3"));
		Game.Run("wait 4");
		Assert.Equal(after, MiniBoard());

		Game.Tap("Help_button_close");
		Assert.False(GameData.Instance.IsHelpDisplayed);
		// Close shuts help before window 16, so only 13 and 15 are saved as approved.
		Assert.Equal("13,15", PlayerPrefs.GetString("approved-helpwins"));
		Assert.NotNull(Game.Find("btn_menu"));

		// the next start of the level shows window 16 alone, then none
		Game.Tap("btn_menu");
		Game.Tap("btn_restart_pause");
		// The restarted level shows only the window not yet approved, which is 16.
		Game.Run("wait 2");
		Game.Tap("Help_button_ok");
		Assert.False(GameData.Instance.IsHelpDisplayed);
		Assert.Equal("13,15,16", PlayerPrefs.GetString("approved-helpwins"));
		Game.Tap("btn_menu");
		Game.Tap("btn_restart_pause");
		Game.Run("wait 2");
		Assert.False(GameData.Instance.IsHelpDisplayed);
	}
}
