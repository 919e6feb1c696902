/*
 * Walks the game from screen to screen with the same tap, swipe and key lines a player's input
 * produces, and checks the current screen, the chosen package and level, and which objects are
 * shown. Each test begins with Game.Start, may first seed saved level results through the database
 * manager, and then moves only through Go. The game collection keeps these tests from running in
 * parallel with the other classes that share the game's static state.
 */
using UnityEngine;
using Xunit;

// From the start screen to a level and back, with the player's own commands (lite edition).
[Collection("game")]
public class NavigationTests
{
	/// <summary>
	/// Packages and Forest are the same centre tap: on the start screen it opens the packages, and
	/// on the package screen it opens the centred package. Mark01 is where the first level's mark
	/// sits, and Back is the lower-left button.
	/// </summary>
	const string Packages = "tap 400 240", Forest = "tap 400 240", Mark01 = "tap 170 360", Back = "tap 45 440";

	/// <summary>
	/// Each line is followed by "wait 2" so a screen change has settled before the next line or
	/// assert.
	/// </summary>
	static void Go(params string[] lines)
	{
		foreach (string line in lines)
			Game.Run(line, "wait 2");
	}

	static GameObject Child(string parent, string name)
	{
		return mgUnityUtils.FindChild(Game.Find(parent), name);
	}

	static int Screen
	{
		get { return BaseCamera.CurrentScreen; }
	}

	[Fact]
	public void PackageScreenShowsTheLiteLocksTheAcornTotalAndTheTheme()
	{
		Game.Start();
		// The arguments are package, level and steps; these two results give 3 + 1 = 4 acorns,
		// which the last digit slot of the total must show.
		GameData.Instance.DatabaseManager.SaveLevelSteps(1, 1, 4);	// 3 stars
		GameData.Instance.DatabaseManager.SaveLevelSteps(2, 1, 99);	// 1 star
		Go(Packages);

		Assert.Equal(BaseCamera.TextureHolder.getNumberTexture(4), Game.Find("text_achievedAcorns_number_3").guiTexture.texture);
		Assert.True(enGameMusic.Instance.checkSoundAlreadyPlaying(enGameMusic.Instance.getSound("Ambient\\Theme")));
		foreach (string locked in new[] { "package_swamp", "package_wildwest" })
		{
			Assert.True(Child(locked, "btn_fullVersion").activeSelf);
			Assert.True(Child(locked, "Image").renderer.sharedMaterial.color.a < 1);
			Assert.False(Child(locked, "PF_Lock").activeSelf);	// the stars needed show in the full edition only
		}
	}

	[Fact]
	public void ASwipeMovesBetweenPackagesAndATapOpensOnlyAnOpenOne()
	{
		Game.Start();
		// Two leftward swipes from the first package leave the third one centred.
		Go(Packages, "swipe 600 240 200 240", "swipe 600 240 200 240");
		Assert.Equal(3, GameData.Instance.packageId);

		// The third package is locked in the lite edition, so a tap on it leaves the package
		// screen in place.
		Go("tap 400 300");
		Assert.Equal(Constants.SCREEN_PACKAGE, Screen);

		Go("swipe 200 240 600 240", "tap 400 300");
		Assert.Equal(Constants.SCREEN_LEVEL, Screen);
		Assert.Equal(2, GameData.Instance.packageId);
		Assert.False(Game.Find("mark06").GetComponent<goLevelMark>().isLocked);
		Assert.True(Game.Find("mark07").GetComponent<goLevelMark>().isLocked);	// past the lite limit of Snow
	}

	[Fact]
	public void LevelScreenShowsTwoPagesWithStarsAndLocksAndAnOpenMarkOpensTheGame()
	{
		Game.Start();
		GameData.Instance.DatabaseManager.SaveLevelSteps(1, 2, 4);
		Go(Packages, Forest);

		goLevelMark[] marks = Game.Find("Map").GetComponentsInChildren<goLevelMark>();
		Assert.Equal(36, marks.Length);
		Assert.Equal(3, marks[1].stars);
		Assert.True(Child("mark02", "rank").activeSelf);
		// Only the marks of levels 19 to 36, the second page, are locked.
		Assert.All(marks, m => Assert.Equal(m.LevelId > 18, m.isLocked));
		Assert.Equal(Constants.PAGE_STATUS_LOCKED, GameData.Instance.PlayerScore.GetPackage(1).PageLockStatus[1]);
		Assert.True(Child("page2", "btn_fullVersion").activeSelf);

		Go("tap 764 268");	// the arrow to the hard page: its marks stay shut
		Go("tap 170 360");
		Assert.Equal(Constants.SCREEN_LEVEL, Screen);

		// The left arrow returns to the first page, whose first mark starts level 1.
		Go("tap 36 268", Mark01);
		Assert.Equal(Constants.SCREEN_GAME, Screen);
		Assert.Equal(1, GameData.Instance.levelId);
		Assert.NotNull(Game.Find("PF_Squirrel(Clone)"));	// level 1 of Levels/P1 is on the board
	}

	[Fact]
	public void BackButtonsLeadFromTheGameToTheStart()
	{
		Game.Start();
		Go(Packages, Forest, Mark01, "key Escape", "key Escape");	// Escape closes the tutorial, then opens the pause menu
		Go("tap 100 350");	// its level menu button
		Assert.Equal(Constants.SCREEN_LEVEL, Screen);
		Go(Back);
		Assert.Equal(Constants.SCREEN_PACKAGE, Screen);
		Go(Back);
		Assert.Equal(Constants.SCREEN_START, Screen);
	}

	[Fact]
	public void EscapeLeadsFromTheGameToTheStartAndTheQuitDialog()
	{
		Game.Start();
		Go(Packages, Forest, Mark01, "key Escape");	// the tutorial closes: back to the level
		Assert.NotNull(Game.Find("btn_menu"));
		Assert.Null(Game.Find("btn_resume_pause"));
		// The first Escape opens the pause menu, and the second leaves it for the level screen.
		Go("key Escape", "key Escape");
		Assert.Equal(Constants.SCREEN_LEVEL, Screen);
		Go("key Escape");
		Assert.Equal(Constants.SCREEN_PACKAGE, Screen);
		Go("key Escape");
		Assert.Equal(Constants.SCREEN_START, Screen);

		// On the start screen Escape opens the quit dialog; its No button closes it without
		// quitting.
		Go("key Escape", "tap 484 177");	// No
		Assert.Null(Game.Find("quit"));
		Assert.Equal(Constants.SCREEN_START, Screen);

		Go("key Escape");
		Assert.NotNull(Game.Find("quit"));
		Assert.False(Player.QuitRequested);
		Go("tap 315 177");	// Yes
		Assert.True(Player.QuitRequested);
	}
}
