// Stand-in for Unity's UnityEngine (no Unity here): Input, Time, Screen, Application, Debug, WWW.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4,
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		A = 97,
		D = 100,
		S = 115,
		W = 119,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Home = 278,
		Menu = 319,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host feeds at most one touch and one key per frame (Player.Touch, Player.PressKey).
	public static class Input
	{
		internal static bool hasFedTouch;
		internal static Touch fedTouch;
		internal static KeyCode? fedKey;
		static bool hasTouch;
		static Touch touch;
		static KeyCode? keyDown;

		internal static void Reset()
		{
			hasFedTouch = false;
			hasTouch = false;
			fedKey = null;
			keyDown = null;
		}

		internal static void Feed(TouchPhase phase, Vector2 position)
		{
			fedTouch = new Touch();
			fedTouch.phase = phase;
			fedTouch.position = position;
			hasFedTouch = true;
		}

		internal static void BeginFrame()
		{
			hasTouch = hasFedTouch;
			touch = fedTouch;
			hasFedTouch = false;
			keyDown = fedKey;
			fedKey = null;
		}

		internal static void EndFrame()
		{
			hasTouch = false;
			keyDown = null;
		}

		public static int touchCount { get { return hasTouch ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (!hasTouch || index != 0)
				throw new ArgumentException("Index out of bounds.");
			return touch;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown.HasValue && keyDown.Value == key;
		}

		public static bool GetKey(KeyCode key)
		{
			// True only in the frame the key was fed, while Unity's GetKey stays true for as long
			// as the key is held.
			return GetKeyDown(key);
		}

		public static bool GetKey(string name)
		{
			return keyDown.HasValue && KeyName(keyDown.Value) == name;
		}

		internal static string KeyName(KeyCode key)
		{
			switch (key)
			{
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				default: return key.ToString().ToLowerInvariant();
			}
		}
	}

	// A fixed step of 1/30 s a frame; deltaTime and time follow timeScale, the real time (audio) does not.
	public static class Time
	{
		internal const float FrameStep = 1f / 30f;
		internal static double timeD;
		internal static double realD;
		static int frame;
		static float scale = 1;

		internal static void Reset()
		{
			timeD = 0;
			realD = 0;
			frame = 0;
			scale = 1;
		}

		internal static void BeginFrame()
		{
			frame++;
			timeD += FrameStep * scale;
			realD += FrameStep;
		}

		public static float time { get { return (float)timeD; } }
		public static float deltaTime { get { return FrameStep * scale; } }
		public static int frameCount { get { return frame; } }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0 ? 0 : value; }
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480, while Unity reports the real screen size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }

		public static Resolution currentResolution
		{
			get
			{
				Resolution r = new Resolution();
				r.width = width;
				r.height = height;
				return r;
			}
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public static class Application
	{
		internal static string loadedLevelNameValue = "";
		internal static bool quitRequested;

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return loadedLevelNameValue; } }
		public static int targetFrameRate { get; set; }

		// Loads at the end of the current frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void OpenURL(string url)
		{
			// Only logs the URL, while Unity opens it in the browser.
			Player.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			Player.Log("Application.Quit");
			quitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Player.Log(message == null ? "Null" : message.ToString());
		}
	}

	// No network: keeps the URL and writes it to the log.
	public class WWW
	{
		public string url;

		public WWW(string url)
		{
			this.url = url;
			Player.Log("WWW: " + url);
		}


		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}

		public AudioClip GetAudioClip(bool threeD, bool stream)
		{
			string n = url ?? "";
			int slash = n.LastIndexOf('/');
			// Names the clip after the text past the last slash and downloads nothing.
			return new AudioClip(slash >= 0 ? n.Substring(slash + 1) : n, 1f);
		}
	}
}
