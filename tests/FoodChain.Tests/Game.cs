using System.Collections.Generic;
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
		Player.LogWriter = Log.Add;
		Player.PrefsPath = prefsPath;
		Player.Reset();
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

	public static GameObject Find(string name)
	{
		foreach (GameObject go in Player.ActiveObjects())
			if (go.name == name)
				return go;
		return null;
	}
}
