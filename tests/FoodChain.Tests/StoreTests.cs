using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// Store links, the rating prompt, share, more games and analytics: nothing is reached, OpenURL and WWW
// write to the log. The lite edition stays lite.
[Collection("game")]
public class StoreTests
{
	const string RateLink = "OpenURL: market://details?id=YOUR_ANDROID_LITE_PACKAGE_ID";
	const string FullLink = "OpenURL: market://details?id=YOUR_ANDROID_FULL_PACKAGE_ID";
	const string GameLink = "OpenURL: market://details?id=YOUR_ANDROID_OTHER_GAME_PACKAGE_ID";
	const string Win = "SQR_A1,------,------,------,------,------,------,ACG_A1";	// a squirrel that takes the golden acorn in one swipe

	// a start whose saved progress has this many completed levels of the Forest and every tutorial seen
	static void StartWith(int completed, int nextRate = 0)
	{
		Game.NewState();
		GameData gd = GameData.Instance;
		gd.DatabaseManager.LoadPlayerScore();
		for (int l = 1; l <= completed; l++)
			gd.DatabaseManager.SaveLevelSteps(1, l, 1);
		for (int w = 1; w <= 16; w++)
			gd.HelpAutoWindows.ApproveWindow(w);
		if (nextRate > 0)
			PlayerPrefs.SetInt("nxtrate", nextRate);
		Program.Start(null);
	}

	// opens level 1 of the Forest made of this top row, as a tap on its mark does
	static void Play(string row)
	{
		string text = "level\n" + row;
		for (int r = 1; r < 6; r++)
			text += "\n------,------,------,------,------,------,------,------";
		BaseCamera.Instance.LevelsAssets[0] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
			null, new[] { typeof(string), typeof(string) }, null).Invoke(new object[] { "P1", text });
		GameData.Instance.packageId = GameData.Instance.levelId = 1;
		BaseCamera.LoadScreen(Constants.SCREEN_GAME);
		Player.Wait(2);
	}

	// a tap on a GUI button or on a collider's object
	static void Tap(GameObject go)
	{
		Vector3 p = go.guiTexture != null
			? new Vector3(go.guiTexture.pixelInset.x + go.guiTexture.pixelInset.width / 2, go.guiTexture.pixelInset.y + go.guiTexture.pixelInset.height / 2, 0)
			: Camera.main.WorldToScreenPoint(go.transform.position);
		Game.Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y), "wait 1");
	}

	static void Tap(string name) { Tap(Game.Find(name)); }

	static GameObject Ad(string child) { return mgUnityUtils.FindChild(mgVelnovioAds.Instance.Current, child); }

	static int Count(string line) { return Game.Log.FindAll(l => l == line).Count; }

	static bool Hit(string utme) { return Game.Log.Exists(l => l.StartsWith("WWW: http://www.google-analytics.com/__utm.gif?") && l.Contains("utme=" + utme)); }

	[Fact]
	public void ShareLogsItsEventAndOpensTheShareDialog()
	{
		Game.Start();
		Tap("btn_social");
		Tap("btn_facebook");
		Assert.True(Hit("5(actions*share*mainmenu)(1)"));
		Assert.Contains("OpenURL: https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3DYOUR_ANDROID_LITE_PACKAGE_ID", Game.Log);
	}

	[Fact]
	public void MainMenuRateOpensTheRatingLinkAndIsKeptAfterARestart()
	{
		string prefs = Path.GetTempFileName();
		Game.Start(prefs);
		Tap("btn_rate");
		Assert.Equal(1, Count(RateLink));

		Game.Start(prefs);
		File.Delete(prefs);
		Assert.True(GameData.Instance.IsPreviouslyRated);
	}

	[Fact]
	public void PackageRateOpensTheRatingLinkAndThePackagesReloadOnFocus()
	{
		Game.Start();
		Game.Run("tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1", "swipe 600 240 200 240", "wait 1");
		Tap("button_Rate");
		Assert.Equal(1, Count(RateLink));
		Assert.True(GameData.Instance.IsPreviouslyRated);
		Assert.Equal(Constants.SCREEN_START, BaseCamera.PreviousScreen);

		Game.Run("pause", "resume", "wait 2");
		Assert.Equal(Constants.SCREEN_PACKAGE, BaseCamera.PreviousScreen);
		Assert.Equal(Constants.SCREEN_PACKAGE, BaseCamera.CurrentScreen);
		Assert.NotNull(Game.Find("button_Rate"));	// the Swamp stays locked
	}

	[Fact]
	public void RatingPromptOpensAtTheCountThenCloseOrRate()
	{
		StartWith(2, 2);
		Play(Win);
		Assert.NotNull(Game.Find("button_Rate"));
		Assert.Null(Game.Find("btn_menu"));
		Tap("button_Close");
		Assert.Null(Game.Find("button_Rate"));
		Assert.NotNull(Game.Find("btn_menu"));
		Assert.Equal(0, Count(RateLink));

		PlayerPrefs.SetInt("nxtrate", 2);
		Play(Win);
		Tap("button_Rate");
		Assert.Equal(1, Count(RateLink));
		Assert.True(Hit("5(actions*rate*popup)(1)"));
		Assert.NotNull(Game.Find("btn_menu"));

		PlayerPrefs.SetInt("nxtrate", 2);	// once rated, never again
		Play(Win);
		Assert.Null(Game.Find("button_Rate"));
	}

	[Fact]
	public void FullVersionButtonsOpenTheFullGame()
	{
		Game.Start();
		Tap("btn_fullVersion");
		Game.Run("tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1", "swipe 600 240 200 240", "wait 1");
		Tap("btn_fullVersion");	// the locked Swamp
		Game.Run("swipe 200 240 600 240", "wait 1", "swipe 200 240 600 240", "wait 1", "tap 400 240", "wait 2", "swipe 600 240 200 240", "wait 1");
		Tap("btn_fullVersion");	// the Forest's hard page, past the lite levels
		Assert.Equal(3, Count(FullLink));
		Assert.True(GameData.Instance.islt);
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
	}

	[Fact]
	public void MoreGamesShowsTheAdThatClosesOrOpensItsStore()
	{
		Game.Start();
		Tap("btn_moreGames");
		Tap(Ad("close"));
		Assert.Null(Game.Find("Cryptica_Ad(Clone)"));
		Tap("btn_moreGames");
		Tap(Ad("BG"));
		Assert.Null(Game.Find("Cryptica_Ad(Clone)"));
		Assert.Equal(1, Count(GameLink));
		Assert.Equal(Constants.SCREEN_START, BaseCamera.CurrentScreen);
	}

	[Fact]
	public void PauseShowsTheAdPastSixLevelsWhileMessagesAreOn()
	{
		StartWith(7);
		Play(Win);
		Tap("btn_menu");
		Assert.NotNull(Game.Find("Pause_Ad(Clone)"));
		Tap("btn_messages_pause");
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
		Tap("btn_messages_pause");
		Tap(Ad("BG"));
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
		Assert.Equal(1, Count(GameLink));
	}

	[Fact]
	public void PauseHasNoAdUpToSixLevels()
	{
		StartWith(6);
		Play(Win);
		Tap("btn_menu");
		Assert.NotNull(Game.Find("btn_resume_pause"));
		Assert.Null(Game.Find("Pause_Ad(Clone)"));
	}

	[Theory]
	[InlineData(Win, "5(win*level*P1L1)(1)")]
	[InlineData("SQR_A1,------,------,------,------,------,WLF_A1,ACG_A1", "5(lost*level*P1L1)(1)")]
	public void WinAndLostSendTheirHit(string row, string utme)
	{
		StartWith(0);
		Play(row);
		GameObject squirrel = GameData.Instance.Matrix.SortedBoardObjects.Find(o => o.Type == 'S').scriptBoardObject.gameObject;
		Vector3 p = Camera.main.WorldToScreenPoint(squirrel.transform.position);
		Game.Run(string.Format(CultureInfo.InvariantCulture, "swipe {0} {1} {2} {1}", p.x, p.y, p.x + 150), "wait 6");
		Assert.True(Hit(utme));
	}
}
