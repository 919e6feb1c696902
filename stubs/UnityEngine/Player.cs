// Stand-in for Unity's UnityEngine (no Unity here): the host side that loads scenes and drives the frames.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	// Frame order inside Step: the fed touch/key reach Input; Start for the not yet started; Update;
	// coroutines; animations (events); LateUpdate; end-of-frame destroys and a pending LoadLevel; the
	// per-frame input is cleared.
	public static class Player
	{
		public static string ScenesPath = Path.Combine(AppContext.BaseDirectory, "Assets", "Scenes");
		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
		public static string PrefsPath = "playerprefs.txt";   // null: PlayerPrefs in memory only
		public static Action<string> LogWriter = Console.WriteLine;

		public static void Log(string message)
		{
			if (LogWriter != null)
				LogWriter(message);
		}

		// Forgets every object, scene, cached prefab, coroutine, input, time and the PlayerPrefs in memory
		// (read again from the file on next use). Settings (paths, LogWriter) stay. Random is seeded with 0.
		public static void Reset()
		{
			Engine.Reset();
			Resources.Reset();
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Application.loadedLevelNameValue = "";
			Application.quitRequested = false;
			Application.targetFrameRate = 0;
			Random.rng = new System.Random(0);
		}

		// As Application.LoadLevel, at once.
		public static void LoadScene(string name)
		{
			Engine.LoadLevelNow(name);
		}

		public static void Step()
		{
			Engine.Step();
		}

		public static void Step(int frames)
		{
			for (int i = 0; i < frames; i++)
				Engine.Step();
		}

		// Steps ceil(seconds * 30) frames (unscaled time).
		public static void Wait(float seconds)
		{
			Step((int)Math.Ceiling(seconds * 30 - 1e-4));
		}

		// The touch that Input shows during the next frame only (touchCount 1, fingerId 0).
		public static void Touch(TouchPhase phase, Vector2 position)
		{
			Input.Feed(phase, position);
		}

		// GetKeyDown(key) and GetKey(its lower-case name) are true during the next frame only.
		public static void PressKey(KeyCode key)
		{
			Input.fedKey = key;
		}

		public static void Pause(bool paused)
		{
			Engine.SendToAll("OnApplicationPause", paused);
		}

		public static void Focus(bool focused)
		{
			Engine.SendToAll("OnApplicationFocus", focused);
		}

		public static bool QuitRequested { get { return Application.quitRequested; } }

		// All live objects active in hierarchy: scene roots in order, depth-first.
		public static IEnumerable<GameObject> ActiveObjects()
		{
			return Engine.ActiveObjects();
		}
	}
}
