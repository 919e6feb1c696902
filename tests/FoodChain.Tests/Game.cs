using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests drive the game's static state: they run one at a time.
[CollectionDefinition("game", DisableParallelization = true)]
public class GameCollection
{
}

// Starts the game from a clean engine and clean game statics, then drives it as the player does.
public static class Game
{
	public static List<string> Log = new List<string>();

	// prefsPath: the PlayerPrefs file that a later start finds again; null keeps them in memory for this start only.
	public static void Start(string prefsPath = null)
	{
		NewState(prefsPath);
		Program.Start(prefsPath);
	}

	// A new engine and the game's statics as at a new start of the player.
	public static void NewState(string prefsPath = null)
	{
		Log.Clear();
		// Game log lines go into Log, so tests can look for lines such as "Playing ...".
		Player.LogWriter = Log.Add;
		Player.PrefsPath = prefsPath;
		// Reset drops the prefs held in memory, so the next read loads prefsPath, or nothing when
		// it is null.
		Player.Reset();
		// These statics survive Player.Reset. If a field is renamed, GetField returns null and
		// SetValue throws here.
		typeof(GameData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		foreach (string f in new string[] { "preloadedLevelMenu", "preloadedPackageMenu", "preloadedStartMenu", "preloadedGame" })
			typeof(BaseCamera).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		BaseCamera.CurrentScreen = BaseCamera.PreviousScreen = BaseCamera.NextScreen = -1;
		PrefabResolutionLoader.Currents.Clear();
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	static readonly Dictionary<char, string> Codes = new Dictionary<char, string> {
		{ 'S', "SQR_A1" }, { 's', "MSE_A1" }, { 'H', "HOG_A1" }, { 'W', "WLF_A1" }, { 'B', "BER_A1" }, { 'G', "ALG_A1" },
		{ 'K', "SNK_A1" }, { 'P', "PRC_A1" }, { 'T', "TPP_A1" }, { 'M', "SWM_A1" }, { 'a', "ACN_A1" }, { 'A', "ACG_A1" },
		{ '^', "TRE_A2" }, { '.', "------" } };

	// Gives a package these levels, as Levels/P<n> holds them: a board is its rows of piece letters split by '/'
	// (rows and cells left out are empty).
	public static void SetLevels(int package, params string[] boards)
	{
		string text = "";
		foreach (string board in boards)
		{
			string[] rows = board.Split('/');
			text += "level";
			// Every board becomes exactly 6 rows of 8 cells, with short rows padded with '.'. For
			// example "S...^" gives SQR_A1,------,------,------,TRE_A2,------,------,------. A
			// letter missing from Codes throws KeyNotFoundException.
			for (int r = 0; r < 6; r++)
				text += "\n" + string.Join(",", new List<char>((r < rows.Length ? rows[r] : "").PadRight(8, '.')).ConvertAll(c => Codes[c]));
			text += "\n";
		}
		// Package n goes to slot n - 1 as a TextAsset named "P<n>", built through its non-public
		// (name, text) constructor.
		BaseCamera.Instance.LevelsAssets[package - 1] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
			null, new[] { typeof(string), typeof(string) }, null).Invoke(new object[] { "P" + package, text });
	}

	// Every tutorial window seen before.
	public static void SeeAllHelp()
	{
		// The tutorial windows are numbered 1 to 16.
		for (int w = 1; w <= 16; w++)
			GameData.Instance.HelpAutoWindows.ApproveWindow(w);
	}

	// Opens level 1 of the package made of this board, as a tap on its mark does.
	public static void OpenLevel(int package, string board)
	{
		SetLevels(package, board);
		GameData.Instance.packageId = package;
		GameData.Instance.levelId = 1;
		BaseCamera.LoadScreen(Constants.SCREEN_GAME);
		// Two seconds is 60 frames, enough for the game screen to load.
		Player.Wait(2);
	}

	// The first piece of this type on the board.
	public static enBoardObject Piece(char type)
	{
		return GameData.Instance.Matrix.SortedBoardObjects.Find(o => o.Type == type);
	}

	// Where a piece standing on this cell is.
	public static Vector3 Cell(int row, int col)
	{
		// Column 0 is at x = -3.5, row 0 at y = 1.6, and z drops 0.1 per row. For example Cell(0,
		// 3) is (-0.5, 1.6, 0).
		return new Vector3(col - 3.5f, 1.6f - row, row * -0.1f);
	}

	// The player's tap on a GUI button or on a collider's object.
	public static void Tap(GameObject go)
	{
		// A GUI texture is hit at the centre of its pixelInset, for example x 10 and width 40 give
		// 30. Any other object is hit where the main camera projects it.
		Vector3 p = go.guiTexture != null
			? new Vector3(go.guiTexture.pixelInset.x + go.guiTexture.pixelInset.width / 2, go.guiTexture.pixelInset.y + go.guiTexture.pixelInset.height / 2, 0)
			: Camera.main.WorldToScreenPoint(go.transform.position);
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y), "wait 1");
	}

	public static void Tap(string name)
	{
		Tap(Find(name));
	}

	// The player's swipe from a piece of the board by dx, dy pixels.
	public static void Swipe(enBoardObject piece, float dx, float dy)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(piece.scriptBoardObject.transform.position);
		// The swipe ends dx, dy screen pixels away from the piece's projected position.
		Run(string.Format(CultureInfo.InvariantCulture, "swipe {0} {1} {2} {3}", p.x, p.y, p.x + dx, p.y + dy));
	}

	public static GameObject Find(string name)
	{
		// This returns the first match in scene-root, depth-first order. Inactive objects are
		// never found, and null means no match.
		foreach (GameObject go in Player.ActiveObjects())
			if (go.name == name)
				return go;
		return null;
	}
}
