/*
 * Plays Forest levels built from board strings, where each '/' ends a row and a letter stands for
 * a piece, going through the start, package and level screens as the player does. Open seeds the
 * levels and taps the level's mark, and Swipe moves one piece and waits for it to stop. The tests
 * check the move count, piece cells, HUD digit textures, game status, saved best steps and the
 * menus after a win or loss. FoodChainRules checks which pieces survive when they meet.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Playing a level of the Forest through the level screen, as the player does: the HUD, moves and undo,
// the level-complete and level-failed screens and their buttons; and the rules the moves rest on.
[Collection("game")]
public class PlayTests
{
	/// <summary>
	/// Next and LostUndo are the same point, one on the level-complete screen and one on the
	/// level-failed screen.
	/// </summary>
	const string Next = "tap 540 110", Retry = "tap 260 110", LevelMenu = "tap 400 110", LostUndo = "tap 540 110";

	// Starts the game with these levels in the Forest (every tutorial seen) and taps the mark of the level.
	static void Open(int level, params string[] boards)
	{
		Game.Start();
		// Every tutorial is marked as seen, so no help window covers the level when it opens.
		Game.SeeAllHelp();
		Game.SetLevels(1, boards);
		Game.Run("tap 400 240", "wait 2", "tap 400 240", "wait 2");
		// The mark is found by its LevelId, so the level is chosen by number rather than by a
		// screen point.
		goLevelMark mark = Array.Find(Game.Find("Map").GetComponentsInChildren<goLevelMark>(), m => m.LevelId == level);
		Game.Tap(mark.gameObject);
		Game.Run("wait 1");
	}

	static void Swipe(char type, float dx, float dy)
	{
		Game.Swipe(Game.Piece(type), dx, dy);
		// The three-step wait lets the piece finish rolling before the next swipe or assert.
		Game.Run("wait 3");
	}

	static Texture Shown(string name)
	{
		return Game.Find(name).guiTexture.texture;
	}

	static Texture Digit(int n)
	{
		return BaseCamera.TextureHolder.getNumberTexture(n);
	}

	[Fact]
	public void LevelLoadsWithItsHudAndCountsOnlyTheSwipesThatMove()
	{
		Open(1, "S..^//......A");
		Assert.Equal(Constants.SCREEN_GAME, BaseCamera.CurrentScreen);
		// Cell takes the row and then the column: S is at (0, 0), and A is on the third row,
		// seventh column.
		Assert.Equal(Game.Cell(0, 0), Game.Piece('S').scriptBoardObject.transform.position);
		Assert.Equal(Game.Cell(2, 6), Game.Piece('A').scriptBoardObject.transform.position);
		Assert.Equal(BaseCamera.TextureHolderMultilang.getTexture("text_forest"), Shown("text_area"));
		Assert.Equal(BaseCamera.TextureHolderMultilang.getTexture("text_easy"), Shown("text_diffeculty"));
		Assert.Equal(Digit(1), Shown("text_level_number_1"));
		Assert.Equal(Digit(0), Shown("text_moves_number_3"));

		Swipe('S', -150, 0);	// into the edge
		Assert.Equal(0, GameData.Instance.NumOfMoves);
		Swipe('S', 150, 0);
		// S rolls until it meets the tree at column 3 and stops at column 2.
		Assert.Equal(2, Game.Piece('S').PositionCol);
		Assert.Equal(1, GameData.Instance.NumOfMoves);
		Assert.Equal(Digit(1), Shown("text_moves_number_3"));
		Swipe('S', 150, 0);	// against the tree
		Assert.Equal(1, GameData.Instance.NumOfMoves);
	}

	[Fact]
	public void HudUndoTakesTheLastMoveBack()
	{
		Open(1, "S..^//......A");
		Swipe('S', 150, 0);
		// A downward swipe (negative dy) rolls S from row 0 to row 5.
		Swipe('S', 0, -150);
		Assert.Equal(5, Game.Piece('S').PositionRow);
		// The undo button at the lower right takes back only the last move, which restores row 0
		// and a move count of 1.
		Game.Run("tap 760 440", "wait 1");
		Assert.Equal(1, GameData.Instance.NumOfMoves);
		Assert.Equal(Digit(1), Shown("text_moves_number_3"));
		Assert.Equal(0, Game.Piece('S').PositionRow);
		Assert.Equal(Game.Cell(0, 2), Game.Piece('S').scriptBoardObject.transform.position);
	}

	[Fact]
	public void WinSavesTheBestAndShowsStarsMovesMinimumAndTheImprovedStamp()
	{
		Open(1, "S......A");
		// Four vertical swipes and one horizontal swipe make 5 moves, where 4 is the minimum shown
		// below.
		foreach (float dy in new float[] { -150, 150, -150, 150 })
			Swipe('S', 0, dy);
		Swipe('S', 150, 0);
		Game.Run("wait 6");
		Assert.Equal(5, GameData.Instance.PlayerScore.score[new dtPlayerScoreKey(1, 1)].steps);
		Assert.Null(Game.Find("icon_acorn_1_win"));	// 5 moves of { 4, 4, 6 }: 2 stars
		Assert.NotNull(Game.Find("icon_acorn_2_win"));
		Assert.Equal(Digit(5), Shown("text_movesComplete_number_3"));
		Assert.Equal(Digit(5), Shown("text_bestComplete_number_3"));
		Assert.Equal(Digit(4), Shown("text_minimumComplete_number_3"));
		Assert.False(GameData.Instance.isImprovedScore);

		// Retry followed by a single swipe wins in 1 move, which beats the saved 5 and sets off
		// the improved stamp.
		Game.Run(Retry, "wait 2");
		Assert.Equal(0, GameData.Instance.NumOfMoves);
		Swipe('S', 150, 0);
		// Steps until the level-complete menu exists, at most 300 times, then once more so that
		// its stamp animation has begun.
		for (int i = 0; i < 300 && PrefabResolutionLoader.GetCurrentByName("Menu_levelComplete") == null; i++)
			Player.Step();
		Player.Step();
		Assert.True(Game.Find("Improved_result").animation.IsPlaying("ANM_rotate_stamp"));
		Game.Run("wait 3");
		Assert.NotNull(Game.Find("icon_acorn_1_win"));
		Assert.Equal(Digit(1), Shown("text_bestComplete_number_3"));
		Assert.Equal(1, GameData.Instance.PlayerScore.score[new dtPlayerScoreKey(1, 1)].steps);

		Game.Run(LevelMenu, "wait 2");
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
	}

	[Fact]
	public void NextGoesOnUpToTheLiteLimitThenToTheLevelScreenAndTheHardPageStaysShut()
	{
		// There are eighteen copies of the winning board, and levels 1 to 16 are saved as done, so
		// winning 17 and 18 brings the count to 18.
		Open(17, Enumerable.Repeat("S......A", 18).ToArray());
		for (int l = 1; l <= 16; l++)
			GameData.Instance.DatabaseManager.SaveLevelSteps(1, l, 1);
		Swipe('S', 150, 0);
		Game.Run("wait 6", Next, "wait 2");
		Assert.Equal(Constants.SCREEN_GAME, BaseCamera.CurrentScreen);
		Assert.Equal(18, GameData.Instance.levelId);
		Assert.Equal(0, GameData.Instance.NumOfMoves);

		Swipe('S', 150, 0);
		// Level 18 is the last lite level, so Next leads to the level screen instead of a level
		// 19, and the hard page stays locked.
		Game.Run("wait 6", Next, "wait 2");
		Assert.Equal(18, GameData.Instance.PlayerScore.GetPackage(1).completeLevelCount);
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
		Assert.Equal(Constants.PAGE_STATUS_LOCKED, GameData.Instance.PlayerScore.GetPackage(1).PageLockStatus[1]);
	}

	[Fact]
	public void LostLevelShowsTheOpponentAndOffersUndoRetryAndLevelMenu()
	{
		// S rolls right into the wolf at the end of row 0, and the level is lost.
		Open(1, "S......W//A");
		Swipe('S', 150, 0);
		Game.Run("wait 6");
		Assert.StartsWith("WinWolfAttack", Game.Find("Opponent_win").guiTexture.texture.name);

		// Undo on the failed screen closes it and returns to play with S alive at its start and no
		// moves counted.
		Game.Run(LostUndo, "wait 2");
		Assert.Null(PrefabResolutionLoader.GetCurrentByName("Menu_levelFailed"));
		Assert.Equal(Constants.GAME_STATUS_PLAY, GameData.Instance.GameStatus);
		Assert.Equal(0, GameData.Instance.NumOfMoves);
		Assert.True(Game.Piece('S').IsAlive);
		Assert.Equal(Game.Cell(0, 0), Game.Piece('S').scriptBoardObject.transform.position);
		Assert.NotNull(PrefabResolutionLoader.GetCurrentByName("Menu_inGame"));
		Swipe('S', 150, 0);
		Assert.Equal(Constants.GAME_STATUS_LOST, GameData.Instance.GameStatus);

		Game.Run("wait 6", Retry, "wait 2");
		Assert.Equal(Constants.GAME_STATUS_PLAY, GameData.Instance.GameStatus);
		Assert.Equal(Game.Cell(0, 0), Game.Piece('S').scriptBoardObject.transform.position);

		Swipe('S', 150, 0);
		Game.Run("wait 6", LevelMenu, "wait 2");
		Assert.Equal(Constants.SCREEN_LEVEL, BaseCamera.CurrentScreen);
	}

	// Moves on a board (a piece letter and > or ^), then the pieces left alive and those gone; play goes on.
	[Theory]
	[InlineData("W..T//S//......A", "W>", "S", "WT")]			// a wolf rolls beside a trap: both gone
	[InlineData("..W.B/....W/S//......A", "W>", "WS", "B")]		// a bear between two wolves
	[InlineData("P......W//S//......A", "P>", "PS", "W")]		// a rolling porcupine kills the wolf it meets
	[InlineData("s......K//A///.......S", "s>,S^", "KS", "s")]	// the snake eats the mouse and is full
	public void FoodChainRules(string board, string moves, string alive, string gone)
	{
		Open(1, board);
		foreach (string m in moves.Split(','))
			Swipe(m[0], m[1] == '>' ? 150 : 0, m[1] == '^' ? 150 : 0);
		Assert.All(alive.ToCharArray(), c => Assert.True(Game.Piece(c).IsAlive));
		Assert.All(gone.ToCharArray(), c => Assert.False(Game.Piece(c).IsAlive));
		Assert.Equal(moves.Split(',').Length, GameData.Instance.NumOfMoves);
		Assert.Equal(Constants.GAME_STATUS_PLAY, GameData.Instance.GameStatus);
	}
}
