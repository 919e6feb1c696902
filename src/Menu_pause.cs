/*
 * Moves the pause menu's side bar and buttons once at startup, using one of four hard-coded pixel
 * layouts chosen by GameData.Instance.ScreenType. Each child is found by name under this object.
 * Only the x and y of its GUITexture pixelInset change. Width and height are copied from the
 * current inset, so the texture size set on the prefab is kept. Offsets measured from height or
 * width pin an element to the top or right edge, and height / 2 centres one vertically. A screen
 * type that matches none of the four constants leaves every element where the prefab placed it.
 */
using UnityEngine;

public class Menu_pause : MonoBehaviour
{
	public Menu_pause ()
	{
	}

	/// <summary>
	/// Runs once in Start, so the layout uses the screen size at that moment and a later resolution
	/// change does not move anything.
	/// </summary>
	void Start ()
	{
		// One GUITexture variable is reused: each pair of lines below looks up a child and then
		// rewrites its inset.
		GUITexture guit = null;
		// Screen sizes are ints, so height / 2 below is integer division: on a 321-pixel-high
		// screen it gives 160, not 160.5.
		int height = Screen.height;
		int width = Screen.width;
		if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL) {
			// In every layout the side bar is set to the inset origin (0, 0).
			guit = mgUnityUtils.FindChild (this.gameObject, "BG_side_bar").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (0, 0, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_help_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (30, 65, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_levelMenu_pause").GetComponent<GUITexture> ();
			// Anchored to the top edge: with height 320 the level menu button sits at y = 320 -
			// 110 = 210.
			guit.pixelInset = new Rect (25, height - 110, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_messages_pause").GetComponent<GUITexture> ();
			// Subtracting from width keeps the messages button a fixed distance from the right
			// edge: with width 480 it lands at x = 438.
			guit.pixelInset = new Rect (width - 42, 10, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_music_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (52, 15, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_restart_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (25, height - 55, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_resume_pause").GetComponent<GUITexture> ();
			// Centred vertically: on a 320-pixel-high screen, y = 160 - 16 = 144.
			guit.pixelInset = new Rect (78, height / 2 - 16, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_sfx_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (7, 15, guit.pixelInset.width, guit.pixelInset.height);
		} else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM) {
			guit = mgUnityUtils.FindChild (this.gameObject, "BG_side_bar").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (0, 0, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_help_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (45, 100, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_levelMenu_pause").GetComponent<GUITexture> ();
			// With height 480 the level menu button sits at y = 315, and the restart button below
			// it at y = 400.
			guit.pixelInset = new Rect (30, height - 165, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_messages_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (width - 70, 15, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_music_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (75, 20, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_restart_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (30, height - 80, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_resume_pause").GetComponent<GUITexture> ();
			// With height 480 this gives y = 240 - 27 = 213.
			guit.pixelInset = new Rect (115, height / 2 - 27, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_sfx_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (10, 20, guit.pixelInset.width, guit.pixelInset.height);
		} else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE) {
			guit = mgUnityUtils.FindChild (this.gameObject, "BG_side_bar").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (0, 0, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_help_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (58, 165, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_levelMenu_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (40, height - 250, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_messages_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (width - 98, 22, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_music_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (98, 40, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_restart_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (40, height - 130, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_resume_pause").GetComponent<GUITexture> ();
			// With height 768, y = 384 - 36 = 348.
			guit.pixelInset = new Rect (150, height / 2 - 36, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_sfx_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (13, 40, guit.pixelInset.width, guit.pixelInset.height);
		} else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE) {
			guit = mgUnityUtils.FindChild (this.gameObject, "BG_side_bar").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (0, 0, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_help_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (87, 247, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_levelMenu_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (60, height - 375, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_messages_pause").GetComponent<GUITexture> ();
			// On a 1536-pixel-wide screen this puts the button at x = 1389.
			guit.pixelInset = new Rect (width - 147, 33, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_music_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (147, 60, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_restart_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (60, height - 195, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_resume_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (225, height / 2 - 54, guit.pixelInset.width, guit.pixelInset.height);
			guit = mgUnityUtils.FindChild (this.gameObject, "btn_sfx_pause").GetComponent<GUITexture> ();
			guit.pixelInset = new Rect (20, 60, guit.pixelInset.width, guit.pixelInset.height);
		}
	}
}
