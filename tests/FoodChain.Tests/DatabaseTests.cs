/*
 * Checks that level results and settings outlive a restart: each test acts through GameData and
 * its DatabaseManager, then calls NextStart, which drops the GameData singleton by reflection and
 * has a new one load the stored state and player score. Star thresholds are checked directly on
 * mgDatabase.CalcLevelStars.
 */
using System.Reflection;
using Xunit;

[Collection("game")]
public class DatabaseTests
{
	// a fresh GameData that loads what was saved, as BaseCamera.Awake does at the next start
	static GameData NextStart()
	{
		// Nulling the private static field lets the GameData.Instance calls below give a new
		// object; prefs are left untouched, so the loads read what earlier calls stored.
		typeof(GameData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		GameData.Instance.DatabaseManager.LoadState();
		GameData.Instance.DatabaseManager.LoadPlayerScore();
		return GameData.Instance;
	}

	static GameData CleanStart()
	{
		// NewState with no path keeps prefs in memory for this start only, so NextStart finds
		// nothing saved, as the empty score in the first test shows.
		Game.NewState();
		return NextStart();
	}

	static dtLevelScore Level(GameData gd, int pkg, int lvl) => gd.PlayerScore.score[new dtPlayerScoreKey(pkg, lvl)];

	[Fact]
	public void WonLevelOutlivesTheRun()
	{
		GameData gd = CleanStart();
		Assert.Empty(gd.PlayerScore.score);
		gd.DatabaseManager.SaveLevelSteps(1, 3, 8);	// definition 6,6,9: 2 stars
		Assert.False(gd.isImprovedScore);

		gd = NextStart();
		Assert.Equal(8, Level(gd, 1, 3).steps);
		Assert.Equal(2, Level(gd, 1, 3).stars);
		dtPackageScore pkg = gd.PlayerScore.GetPackage(1);
		Assert.Equal(new[] { 2, 1 }, new[] { pkg.totalStarsEarned, pkg.completeLevelCount });
		// stars is indexed from zero, so level 3 sits at index 2.
		Assert.Equal(2, pkg.stars[2]);
		Assert.Equal(108, pkg.totalStarsAvailable);
		Assert.Equal(new[] { 2, 432, 1 }, new[] { gd.SummarizedScore.totalStarsEarned, gd.SummarizedScore.totalStarsAvailable, gd.SummarizedScore.completeLevelCount });
	}

	[Fact]
	public void WorseResultKeepsTheBetterAndBetterOneIsImproved()
	{
		GameData gd = CleanStart();
		gd.DatabaseManager.SaveLevelSteps(1, 3, 8);
		// 12 steps is worse than the stored 8, so steps and stars stay and the result is not
		// counted as improved.
		gd.DatabaseManager.SaveLevelSteps(1, 3, 12);
		Assert.False(gd.isImprovedScore);
		Assert.Equal(8, Level(gd, 1, 3).steps);
		Assert.Equal(2, Level(gd, 1, 3).stars);

		gd.DatabaseManager.SaveLevelSteps(1, 3, 6);
		Assert.True(gd.isImprovedScore);
		Assert.Equal(3, gd.SummarizedScore.totalStarsEarned);

		gd = NextStart();
		Assert.Equal(6, Level(gd, 1, 3).steps);
		Assert.Equal(3, Level(gd, 1, 3).stars);
		Assert.Equal(1, gd.SummarizedScore.completeLevelCount);
	}

	[Fact]
	public void SettingsAndPageLocksComeBackAfterALoad()
	{
		GameData gd = CleanStart();
		Assert.True(gd.IsMusicOn && gd.IsSFXOn && gd.MessagesOn && !gd.IsPreviouslyRated);
		Assert.Equal(Constants.LEVELS_PAGES_DEFAULT_LOCK_STATUS[0], gd.PlayerScore.GetPackage(1).PageLockStatus);
		gd.IsMusicOn = false;
		gd.MessagesOn = false;
		gd.IsPreviouslyRated = true;
		gd.PlayerScore.GetPackage(2).UpdatePageLockStatus(0, Constants.PAGE_STATUS_ANIMATING);

		gd = NextStart();
		Assert.False(gd.IsMusicOn);
		Assert.True(gd.IsSFXOn);
		Assert.False(gd.MessagesOn);
		Assert.True(gd.IsPreviouslyRated);
		Assert.True(gd.islt);
		Assert.Equal(new[] { Constants.PAGE_STATUS_ANIMATING, Constants.PAGE_STATUS_LOCKED }, gd.PlayerScore.GetPackage(2).PageLockStatus);
		Assert.Equal(Constants.LEVELS_PAGES_DEFAULT_LOCK_STATUS[2], gd.PlayerScore.GetPackage(3).PageLockStatus);
	}

	/// <summary>
	/// With the 6,6,9 definition, 6 moves give 3 stars, 7 to 9 give 2, and 10 give 1.
	/// </summary>
	[Theory]
	[InlineData(6, 3)]
	[InlineData(7, 2)]
	[InlineData(9, 2)]
	[InlineData(10, 1)]
	public void StarsAtTheThresholds(int moves, int stars)
	{
		Assert.Equal(stars, new mgDatabase().CalcLevelStars(1, 3, moves));	// definition 6,6,9
	}
}
