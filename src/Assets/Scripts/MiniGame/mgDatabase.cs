/*
 * Keeps the player's settings, each level's best steps and stars, and each package's page lock
 * status in PlayerPrefs, and builds GameData's score objects from them. LoadPlayerScore must run
 * first: it rebuilds PlayerScore and SummarizedScore from the stored keys, and SaveLevelSteps and
 * summarize read PlayerScore with no null check. Each saved result updates the record in memory,
 * writes its key and reruns summarize, which recounts stars and completed levels from the level
 * records. An unreadable entry counts as missing, so its default is used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Database of the player: settings, best steps and stars of each level, page lock status.
/// Kept in PlayerPrefs; the scores are served from GameData.PlayerScore / SummarizedScore.
/// </summary>
public class mgDatabase
{
	private const string KEY_MUSIC = "music-on";
	private const string KEY_SFX = "sfx-on";
	private const string KEY_RATED = "prev-rated";
	private const string KEY_MESSAGES = "messages-on";
	private const string KEY_LEVEL = "score-";		// score-<pkg>-<lvl> = "steps,stars"
	private const string KEY_PAGES = "pages-";		// pages-<pkg> = "status,status"

	// settings
	public void LoadState ()
	{
		// A missing or unreadable key gives its default: music, sound effects and messages on, not
		// rated.
		GameData.Instance.InitState (getBool (KEY_MUSIC, true), getBool (KEY_SFX, true), getBool (KEY_RATED, false), getBool (KEY_MESSAGES, true));
	}

	public void SaveState ()
	{
		GameData gd = GameData.Instance;
		setBool (KEY_MUSIC, gd.IsMusicOn);
		setBool (KEY_SFX, gd.IsSFXOn);
		setBool (KEY_RATED, gd.IsPreviouslyRated);
		setBool (KEY_MESSAGES, gd.MessagesOn);

		// Only the page lock status is written here; level results are written in SaveLevelSteps
		// as they come.
		if (gd.PlayerScore != null)
			foreach (dtPackageScore pkg in gd.PlayerScore.packageScore.Values)
				SavePageLockStatus (pkg.packageId, pkg.PageLockStatus);
	}

	// score
	public void LoadPlayerScore ()
	{
		dtPlayerScore ps = new dtPlayerScore ();
		ps.score = new SortedList<dtPlayerScoreKey, dtLevelScore> ();
		ps.packageScore = new SortedList<dtPlayerScoreKey, dtPackageScore> ();

		for (int p = 1; p <= Constants.NUM_OF_PACKAGES; p++) {
			for (int l = 1; l <= Constants.NUM_OF_LEVELS_IN_PACKAGE[p - 1]; l++) {
				// A level with no stored pair, or one of the wrong length, gets no record, and
				// summarize counts it as not completed.
				int[] saved = getInts (KEY_LEVEL + p + "-" + l, 2);
				if (saved == null)
					continue;
				dtLevelScore level = new dtLevelScore (p, l);
				level.steps = saved [0];
				level.stars = saved [1];
				ps.score.Add (new dtPlayerScoreKey (p, l), level);
			}

			dtPackageScore pkg = new dtPackageScore ();
			pkg.packageId = p;
			pkg.numOfLevelsInPackage = Constants.NUM_OF_LEVELS_IN_PACKAGE[p - 1];
			// A level can earn at most three stars.
			pkg.totalStarsAvailable = pkg.numOfLevelsInPackage * 3;
			// A stored list is used only when it has one value per page of the package; otherwise
			// the defaults are cloned, so changing this package's status never writes into the
			// shared default array.
			pkg.PageLockStatus = getInts (KEY_PAGES + p, Constants.LEVELS_PAGES[p - 1].Length);
			if (pkg.PageLockStatus == null)
				pkg.PageLockStatus = (int[])Constants.LEVELS_PAGES_DEFAULT_LOCK_STATUS[p - 1].Clone ();
			// Package totals are keyed with level 0, apart from the real levels, which start at 1.
			ps.packageScore.Add (new dtPlayerScoreKey (p, 0), pkg);
		}

		GameData.Instance.PlayerScore = ps;
		GameData.Instance.SummarizedScore = new dtSummarizedScore ();
		// summarize needs both PlayerScore and SummarizedScore set, so it comes last.
		summarize ();
	}

	public void SaveLevelSteps (int packageId, int levelId, int steps)
	{
		dtPlayerScoreKey key = new dtPlayerScoreKey (packageId, levelId);
		int stars = CalcLevelStars (packageId, levelId, steps);
		SortedList<dtPlayerScoreKey, dtLevelScore> score = GameData.Instance.PlayerScore.score;

		// A first completion leaves this false; it turns true only when an existing record gets
		// better.
		GameData.Instance.isImprovedScore = false;
		if (!score.ContainsKey (key)) {
			dtLevelScore level = new dtLevelScore (packageId, levelId);
			level.steps = steps;
			level.stars = stars;
			score.Add (key, level);
		} else if (steps < score [key].steps || stars > score [key].stars) {
			GameData.Instance.isImprovedScore = true;
			score [key].steps = Math.Min (steps, score [key].steps);
			score [key].stars = Math.Max (stars, score [key].stars);
		}

		// The best values are written again even when nothing improved.
		setInts (KEY_LEVEL + packageId + "-" + levelId, new int[] { score [key].steps, score [key].stars });
		summarize ();
	}

	public void SavePageLockStatus (int packageId, int[] status)
	{
		setInts (KEY_PAGES + packageId, status);
	}

	// 3 stars up to the second number of the definition, 2 up to the third, 1 above
	public int CalcLevelStars (int packageId, int levelId, int moves)
	{
		int[] def = repLevelsScore.GetScoreDef (packageId, levelId);
		// The thresholds come from the level's definition: with def[1] = 10 and def[2] = 14, 10
		// moves give 3 stars, 12 give 2 and 15 give 1.
		if (moves <= def [1])
			return 3;
		if (moves <= def [2])
			return 2;
		return 1;
	}

	// stars and completed levels of each package and of all
	private void summarize ()
	{
		dtSummarizedScore sum = GameData.Instance.SummarizedScore;
		// The totals are cleared because this runs again after every save.
		sum.totalStarsEarned = sum.totalStarsAvailable = sum.completeLevelCount = 0;

		foreach (dtPackageScore pkg in GameData.Instance.PlayerScore.packageScore.Values) {
			pkg.stars = new int[pkg.numOfLevelsInPackage];
			pkg.totalStarsEarned = pkg.completeLevelCount = 0;
			foreach (dtLevelScore level in GameData.Instance.PlayerScore.score.Values) {
				if (level.packageId != pkg.packageId)
					continue;
				// levelId must lie between 1 and the package's level count, or this index falls
				// outside the array.
				pkg.stars [level.levelId - 1] = level.stars;
				pkg.totalStarsEarned += level.stars;
				pkg.completeLevelCount++;
			}
			sum.totalStarsEarned += pkg.totalStarsEarned;
			sum.totalStarsAvailable += pkg.totalStarsAvailable;
			sum.completeLevelCount += pkg.completeLevelCount;
		}
	}

	private bool getBool (string key, bool def)
	{
		try {
			// A missing key returns the default without a log entry; only an exception is logged.
			if (PlayerPrefs.HasKey (key))
				return PlayerPrefs.GetInt (key) != 0;
		} catch (Exception) {
			PxLogger.Log ("cannot load key:" + key);
		}
		return def;
	}

	private void setBool (string key, bool value)
	{
		try {
			PlayerPrefs.SetInt (key, value ? 1 : 0);
		} catch (Exception) {
			PxLogger.Log ("cannot save key:" + key);
		}
	}

	// comma-separated numbers, null when missing or unreadable
	private int[] getInts (string key, int count)
	{
		try {
			if (PlayerPrefs.HasKey (key)) {
				int[] values = Array.ConvertAll (PlayerPrefs.GetString (key).Split (','), int.Parse);
				// A list of the wrong length gives null without a log entry, and a number that
				// fails to parse throws into the catch below.
				if (values.Length == count)
					return values;
			}
		} catch (Exception) {
			PxLogger.Log ("cannot load key:" + key);
		}
		return null;
	}

	private void setInts (string key, int[] values)
	{
		try {
			// For example {14, 3} is stored as "14,3", which getInts reads back.
			PlayerPrefs.SetString (key, string.Join (",", Array.ConvertAll (values, v => v.ToString ())));
		} catch (Exception) {
			PxLogger.Log ("cannot save key:" + key);
		}
	}
}
