// The Unity player's part, played with typed input: loads the Splash scene, steps frames and reads
// one command a line from standard input (see the README). Positions are screen pixels, (0,0) at the
// bottom left. Where PlayerPrefs are kept: the environment variable FOODCHAIN_PREFS, else
// playerprefs.txt in the current folder.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// A swipe is one Began frame, six Moved frames and one Ended frame. Each Moved point is i/6 of
	/// the way from a to b, so (0,0) to (60,0) moves through x = 10, 20, 30, 40, 50, 60.
	/// </summary>
	const int SwipeFrames = 6;

	static int Main(string[] args)
	{
		Start(Environment.GetEnvironmentVariable("FOODCHAIN_PREFS") ?? "playerprefs.txt");
		string line;
		// Stops on a quit request from the player, at the end of input, or when a command returns
		// false.
		while (!Player.QuitRequested && (line = Console.ReadLine()) != null && Run(line))
			;
		return 0;
	}

	// Loads the splash scene, which goes on to the game's start screen (PlayerPrefs in memory for null).
	public static void Start(string prefsPath)
	{
		Player.PrefsPath = prefsPath;
		Player.LoadScene("Splash");
		Player.Wait(3f);
	}

	// Runs one command line; false once it asks to quit.
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # are skipped without stepping a frame.
		if (w.Length == 0 || w[0].StartsWith("#"))
			return true;
		try
		{
			return Run(w);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("? " + line.Trim());
			return true;
		}
	}

	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static bool Run(string[] w)
	{
		switch (w[0])
		{
		case "tap":
			Vector2 p = new Vector2(F(w[1]), F(w[2]));
			Player.Touch(TouchPhase.Began, p);
			Player.Step();
			Player.Touch(TouchPhase.Ended, p);
			Player.Step(2);
			break;
		case "swipe":
			Vector2 a = new Vector2(F(w[1]), F(w[2]));
			Vector2 b = new Vector2(F(w[3]), F(w[4]));
			Player.Touch(TouchPhase.Began, a);
			Player.Step();
			for (int i = 1; i <= SwipeFrames; i++)
			{
				Player.Touch(TouchPhase.Moved, a + (b - a) * ((float)i / SwipeFrames));
				Player.Step();
			}
			Player.Touch(TouchPhase.Ended, b);
			Player.Step(2);
			break;
		case "key":
			// Key names are matched to KeyCode without regard to case, so "space" and "Space" are
			// both accepted.
			Player.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
			Player.Step(2);
			break;
		case "wait":
			Player.Wait(F(w[1]));
			break;
		case "pause":
			Player.Pause(true);
			Player.Focus(false);
			Player.Step();
			break;
		case "resume":
			Player.Pause(false);
			Player.Focus(true);
			Player.Step();
			break;
		case "look":
			Look();
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("? " + string.Join(" ", w));
			break;
		}
		return true;
	}

	// What the screen would show: the active GUITextures with their rects and textures, then the active objects
	// with a renderer or a collider at their screen rects.
	static void Look()
	{
		// With no main camera, only the GUITextures are listed.
		Camera cam = Camera.main;
		foreach (GameObject go in Player.ActiveObjects())
		{
			GUITexture gui = go.GetComponent<GUITexture>();
			if (gui != null && gui.enabled)
			{
				Rect r = gui.pixelInset;
				Vector3 p = go.transform.position;
				// The GUITexture position is a fraction of the screen, with the pixel inset added.
				// On an 800-pixel-wide screen, x 0.5 with inset -50 gives 350.
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "gui  {0}  {1:0},{2:0} {3:0}x{4:0}  {5}", go.name, p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height, gui.texture != null ? gui.texture.name : ""));
			}
		}
		foreach (GameObject go in Player.ActiveObjects())
		{
			Collider col = go.GetComponent<BoxCollider>();
			Renderer ren = go.GetComponent<Renderer>();
			if (cam == null || (col == null && (ren == null || !ren.enabled)))
				continue;
			// Without a BoxCollider, the bounds come from the position and the local scale, not
			// from the renderer.
			Bounds bounds = col != null ? col.bounds : new Bounds(go.transform.position, go.transform.localScale);
			Vector3 lo = cam.WorldToScreenPoint(bounds.center - bounds.size * 0.5f);
			Vector3 hi = cam.WorldToScreenPoint(bounds.center + bounds.size * 0.5f);
			// Rects that lie wholly off screen are left out; rects that are partly on screen are
			// printed whole.
			if (hi.x < 0 || lo.x > Screen.width || hi.y < 0 || lo.y > Screen.height)
				continue;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1}  {2:0},{3:0} {4:0}x{5:0}", col != null ? "box " : "draw", go.name, lo.x, lo.y, hi.x - lo.x, hi.y - lo.y));
		}
	}
}
