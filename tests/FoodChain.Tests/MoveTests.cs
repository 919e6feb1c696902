using UnityEngine;
using Xunit;

// A move plays out: a swipe on an animal of a level on the game screen; the rules, the animations and
// their events (mgAnimations, goAnimationEvents, the PrefabsActors clips), frame by frame.
[Collection("game")]
public class MoveTests
{
	// Starts the game and opens level 1 of the package made of these rows (the rest empty), as a tap on
	// its mark does; every tutorial was seen before.
	static void Play(int package, params string[] rows)
	{
		Game.Start();
		Game.SeeAllHelp();
		Game.OpenLevel(package, string.Join("/", rows));
	}

	// the player's swipe to the right from the piece
	static void SwipeRight(enBoardObject o)
	{
		Game.Swipe(o, 150, 0);
	}

	static GameObject Menu(string name)
	{
		return PrefabResolutionLoader.GetCurrentByName(name);
	}

	[Fact]
	public void RollStopsBeforeTheTreeAndCountsTheMove()
	{
		// The golden acorn far off in the last row keeps the level going after the roll.
		Play(1, "S...^", "", "", "", "", ".......A");
		enBoardObject squirrel = Game.Piece('S');
		SwipeRight(squirrel);
		// The board position changes at once, one cell short of the tree at column 4, while the
		// transform is still animating.
		Assert.Equal(3, squirrel.PositionCol);
		Assert.Equal(1, GameData.Instance.NumOfMoves);
		Assert.NotEqual(Game.Cell(0, 3), squirrel.scriptBoardObject.transform.position);     // still rolling

		Player.Wait(2);
		Assert.Equal(Game.Cell(0, 3), squirrel.scriptBoardObject.transform.position);
		Assert.Empty(GameData.Instance.AnimationsManager.WorldAnimations);
		Assert.Equal(Constants.GAME_STATUS_PLAY, GameData.Instance.GameStatus);
	}

	[Fact]
	public void SquirrelEatsTheAcornBesideItsStop()
	{
		// The acorn is at column 5, so the squirrel stops at column 4 beside it.
		Play(1, "S....a", "", "", "", "", ".......A");
		enBoardObject acorn = Game.Piece('a');
		SwipeRight(Game.Piece('S'));
		// The rules remove the acorn at once, but it is still drawn on its cell until the
		// animations run.
		Assert.False(acorn.IsAlive);
		Assert.Equal(Game.Cell(0, 5), acorn.scriptBoardObject.transform.position);

		Player.Wait(3);
		Assert.Equal(new Vector3(-5, -10, 0), acorn.scriptBoardObject.transform.position);    // gone from the board
		Assert.Equal(Game.Cell(0, 4), Game.Piece('S').scriptBoardObject.transform.position);
		Assert.Equal(Constants.GAME_STATUS_PLAY, GameData.Instance.GameStatus);
	}

	[Theory]
	[InlineData(1, 'S', "S......W", ".......A", Constants.LEVEL_FAILED_WOLF_KILL_SQUIRREL)]
	[InlineData(1, 'S', "S......P", ".......A", Constants.LEVEL_FAILED_PORCUPINE_KILL_SQUIRREL)]
	[InlineData(1, 'H', "H......A", "S", Constants.LEVEL_FAILED_HOG_EAT_ACORN)]
	[InlineData(3, 'S', "S...M", ".......A", Constants.LEVEL_FAILED_SQUIRREL_IN_SWAMP)]
	public void LosingMoveEndsTheLevelWithItsOpponent(int package, char mover, string top, string bottom, int failedType)
	{
		Play(package, top, "", "", "", "", bottom);
		SwipeRight(Game.Piece(mover));
		Assert.Equal(Constants.GAME_STATUS_LOST, GameData.Instance.GameStatus);
		Assert.Equal(failedType, GameData.Instance.LevelFailedType);
		// The failed menu appears only after the end animations, which take 6 seconds (180
		// frames).
		Assert.Null(Menu("Menu_levelFailed"));

		Player.Wait(6);
		Assert.Empty(GameData.Instance.AnimationsManager.WorldAnimations);
		Assert.True(GameData.Instance.flagAnimateLevelEnd);
		Assert.NotNull(Menu("Menu_levelFailed"));
	}

	[Fact]
	public void TakingTheLastGoldenAcornWinsTheLevel()
	{
		Play(1, "S......A");
		SwipeRight(Game.Piece('S'));
		Assert.Equal(Constants.GAME_STATUS_WIN, GameData.Instance.GameStatus);
		Assert.Null(Menu("Menu_levelComplete"));

		Player.Wait(6);
		Assert.True(GameData.Instance.flagAnimateLevelEnd);
		Assert.NotNull(Menu("Menu_levelComplete"));
		Assert.Equal(Constants.LEVEL_FAILED_NONE, GameData.Instance.LevelFailedType);
		// The win clip plays at the game's AnimationSpeed.
		Assert.Equal(GameData.Instance.AnimationSpeed, Game.Piece('S').scriptBoardObject.animationsCharacter["ANIM_sqirrel_win"].speed);
	}
}
