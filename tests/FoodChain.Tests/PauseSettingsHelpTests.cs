using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
			for (int w = 1; w <= 16; w++)
				GameData.Instance.HelpAutoWindows.ApproveWindow(w);
		Dictionary<char, string> codes = new Dictionary<char, string> { { 'S', "SQR_A1" }, { 'A', "ACG_A1" }, { 'H', "HOG_A1" }, { '^', "TRE_A2" }, { '.', "------" } };
		string text = "level\n" + string.Join(",", new List<char>(row).ConvertAll(c => codes[c]));
		for (int r = 1; r < 6; r++)
			text += "\n------,------,------,------,------,------,------,------";
		BaseCamera.Instance.LevelsAssets[0] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
			null, new[] { typeof(string), typeof(string) }, null).Invoke(new object[] { "P1", text });
		Game.Run("tap 400 240", "wait 2", "tap 400 250", "wait 2", "tap 170 363", "wait 2");
	}

	// the player's tap on a GUI button or a help window button
	static void Tap(string name)
	{
		GameObject g = Game.Find(name);
		Vector3 p = g.guiTexture != null ? new Vector3(g.guiTexture.pixelInset.x + g.guiTexture.pixelInset.width / 2, g.guiTexture.pixelInset.y + g.guiTexture.pixelInset.height / 2)
			: Camera.main.WorldToScreenPoint(g.transform.position);
		Game.Run("tap " + (int)p.x + " " + (int)p.y, "wait 0.5");
	}

	static int Count(string name)
	{
		return new List<GameObject>(Player.ActiveObjects()).FindAll(g => g.name == name).Count;
	}

	static Vector3 Squirrel()
	{
		return GameData.Instance.Matrix.SortedBoardObjects.Find(o => o.Type == 'S').scriptBoardObject.transform.position;
	}

	// the player's swipe to the right from the squirrel, then these commands
	static void SwipeSquirrel(params string[] then)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(Squirrel());
		Game.Run("swipe " + (int)p.x + " " + (int)p.y + " " + (int)(p.x + 150) + " " + (int)p.y);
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
				Tap(open);
			else
				Game.Run(open, "resume", "wait 1");
			Assert.Equal(1, Count("btn_resume_pause"));
			Assert.Equal(0f, Time.timeScale);
			Tap("btn_music_pause");
			Tap("btn_music_pause");
			Assert.Equal(0f, Time.timeScale);
			if (open == "key Menu")
				Game.Run("key Menu", "wait 1");
			else
				Tap("btn_resume_pause");
			Assert.Equal(0, Count("btn_resume_pause"));
			Assert.Equal(1f, Time.timeScale);
		}

		// paused while the squirrel rolls: it stays where it is, then goes on to the golden acorn
		SwipeSquirrel("key Escape", "wait 1");
		Vector3 paused = Squirrel();
		Game.Run("wait 2");
		Assert.Equal(paused, Squirrel());
		Tap("btn_resume_pause");
		Game.Run("wait 3");
		Assert.Equal(Constants.GAME_STATUS_WIN, GameData.Instance.GameStatus);
	}

	[Fact]
	public void PauseMenuRestartsShowsThePackagesHelpAndOpensTheLevelMenu()
	{
		Play(null, "S..^...A", true);
		Vector3 start = Squirrel();
		SwipeSquirrel("wait 2");
		Assert.Equal(1, GameData.Instance.NumOfMoves);

		Tap("btn_menu");
		Tap("btn_restart_pause");
		Game.Run("wait 1");
		Assert.Equal(0, GameData.Instance.NumOfMoves);
		Assert.Equal(start, Squirrel());

		// help: the four windows of package 1 (13-16, hand demos 1-4); the board behind them does not move
		Tap("btn_menu");
		Tap("btn_help_pause");
		for (int i = 0; i < 4; i++)
		{
			Assert.True(GameData.Instance.IsHelpDisplayed);
			Assert.True(GameData.Instance.isGUILayerActive);
			Assert.Equal("ANM_help_window" + (i + 1), goHandHelper.Instance.animationName);
			SwipeSquirrel("wait 5");
			Tap("Help_button_ok");
		}
		Assert.False(GameData.Instance.IsHelpDisplayed);
		Assert.Equal(0, GameData.Instance.NumOfMoves);

		Tap("btn_menu");
		Tap("btn_levelMenu_pause");
		Game.Run("wait 1");
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MusicAndSoundsSwitchInBothMenusAndAreKeptAfterAStart()
	{
		string prefs = Path.GetTempFileName();
		try
		{
			Game.Start(prefs);
			Assert.True(MusicPlaying());
			Tap("btn_settings");
			Tap("btn_music");
			Tap("btn_soundFx");
			Assert.False(MusicPlaying());

			Play(prefs, "S.....A.", true);
			Tap("btn_menu");
			Assert.False(MusicPlaying());
			Assert.DoesNotContain(Game.Log, l => l.StartsWith("Playing "));
			Tap("btn_music_pause");
			Tap("btn_sfx_pause");
			Tap("btn_messages_pause");
			Assert.True(MusicPlaying());
			Tap("btn_resume_pause");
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
		Assert.NotEqual(before, MiniBoard());
		Tap("Help_button_ok");

		// replay: window 15 from its start again
		before = MiniBoard();
		Game.Run("wait 5");
		string after = MiniBoard();
		Assert.NotEqual(before, after);
		Tap("Help_button_restart");
		Assert.Equal(before, MiniBoard());
		Game.Run("wait 1");
		Assert.True(goHandHelper.Instance.animation.IsPlaying("ANM_help_window3"));
		Game.Run("wait 4");
		Assert.Equal(after, MiniBoard());

		Tap("Help_button_close");
		Assert.False(GameData.Instance.IsHelpDisplayed);
		Assert.Equal("13,15", PlayerPrefs.GetString("approved-helpwins"));
		Assert.NotNull(Game.Find("btn_menu"));

		// the next start of the level shows window 16 alone, then none
		Tap("btn_menu");
		Tap("btn_restart_pause");
		Game.Run("wait 2");
		Tap("Help_button_ok");
		Assert.False(GameData.Instance.IsHelpDisplayed);
		Assert.Equal("13,15,16", PlayerPrefs.GetString("approved-helpwins"));
		Tap("btn_menu");
		Tap("btn_restart_pause");
		Game.Run("wait 2");
		Assert.False(GameData.Instance.IsHelpDisplayed);
	}
}
