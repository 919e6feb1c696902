/*
 * Lays out the main menu once, in Start, by rewriting the pixelInset position of twelve child
 * GUITextures from Screen.width, Screen.height and the GameData.ScreenType bucket, keeping each
 * texture's own size. Every branch places the same twelve elements in the same arrangement. The
 * settings, sound-effects and music buttons form a column measured back from width. The social,
 * twitter and facebook buttons form a matching column at a fixed x. The rate button sits beside
 * the social button, and BG_settings and BG_social sit by the two columns. The full-version
 * button, its text and the more-games button are measured down from height. A ScreenType outside
 * the four leaves the scene positions as authored.
 */
using UnityEngine;

public class Menu_mainMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GUITexture tempTexture = null;
		int height = Screen.height;
		int width = Screen.width;
		// On a 480x320 screen the right column lands at x 426 (480 - 54), with settings, sound
		// effects and music at y 6, 92 and 150. The left column at x 10 uses the same three
		// heights, so the two sides line up row by row.
		if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
		{
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_settings").GetComponent<GUITexture>();
			// BG_settings sits 2 px right of the right column (width - 52 against width - 54) and
			// 16 px higher than the settings button's y of 6. BG_social mirrors it on the left at
			// x 10, y 22.
			tempTexture.pixelInset = new Rect( width - 52, 22, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 10, 22, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_facebook").GetComponent<GUITexture>();
			// Facebook tops the left column at y 150, the same height music uses on the right.
			tempTexture.pixelInset = new Rect( 10, 150, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion").GetComponent<GUITexture>();
			// The full-version text is placed 14 px right of its button and 4 px higher (width -
			// 162 vs width - 176, height - 48 vs height - 52), so the pair must be moved together.
			// At 480x320 the button starts at (304, 268) and the text at (318, 272).
			tempTexture.pixelInset = new Rect( width - 176, height - 52, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion_text").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 162, height - 48, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_moreGames").GetComponent<GUITexture>();
			// More games is the only element placed from the left and the top at once: 6 px from
			// the left and height - 58.
			tempTexture.pixelInset = new Rect( 6, height - 58, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_music").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 54, 150, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_rate").GetComponent<GUITexture>();
			// Rate shares the bottom row's y of 6 and sits 48 px right of the social button at x
			// 10.
			tempTexture.pixelInset = new Rect( 58, 6, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 54, 6, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 10, 6, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_soundFx").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 54, 92, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_twitter").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 10, 92, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM)
		{
			// The medium bucket keeps the same arrangement with larger offsets. The right column
			// moves to width - 97 with rows at y 10, 120 and 200, and the left column buttons sit
			// at x 12 to 15.
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 93, 40, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 16, 40, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_facebook").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 12, 200, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 294, height - 80, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion_text").GetComponent<GUITexture>();
			// Here the text sits 20 px right of its button and 6 px higher (294 to 274, 80 to 74),
			// so moving one without the other breaks the pairing.
			tempTexture.pixelInset = new Rect( width - 274, height - 74, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_moreGames").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 8, height - 106, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_music").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 97, 200, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_rate").GetComponent<GUITexture>();
			// Rate moves to x 100, 85 px right of the social button at x 15.
			tempTexture.pixelInset = new Rect( 100, 10, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 97, 10, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 15, 10, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_soundFx").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 97, 120, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_twitter").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 12, 120, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE)
		{
			// The large bucket puts the right column at width - 133 with rows at y 12, 140 and
			// 250. The left buttons sit at x 23, and BG_social sits at 24.
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 128, 47, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 24, 47, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_facebook").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 23, 250, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 378, height - 104, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion_text").GetComponent<GUITexture>();
			// In this bucket the text is 12 px right of its button and 4 px higher (378 to 366,
			// 104 to 100).
			tempTexture.pixelInset = new Rect( width - 366, height - 100, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_moreGames").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 14, height - 142, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_music").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 133, 250, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_rate").GetComponent<GUITexture>();
			// Rate at x 139 is 116 px right of the social button at x 23.
			tempTexture.pixelInset = new Rect( 139, 12, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 133, 12, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 23, 12, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_soundFx").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 133, 140, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_twitter").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 23, 140, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
		} 
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE)
		{
			// The huge bucket puts the right column at width - 213 with rows at y 19, 224 and 400;
			// on a 2048-px-wide screen that column starts at x 1835. The left buttons sit at x 37,
			// and BG_social sits at 45.
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 200, 75, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"BG_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 45, 75, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_facebook").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 37, 400, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 605, height - 166, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_fullVersion_text").GetComponent<GUITexture>();
			// Here the text is offset 49 px across and 16 px up from its button (605 to 556, 166
			// to 150), the widest gap of the four buckets.
			tempTexture.pixelInset = new Rect( width - 556, height - 150, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_moreGames").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 20, height - 222, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_music").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 213, 400, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_rate").GetComponent<GUITexture>();
			// Rate at x 208 is 171 px right of the social button at x 37.
			tempTexture.pixelInset = new Rect( 208, 19, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_settings").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 213, 19, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_social").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 37, 19, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_soundFx").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 213, 224, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_twitter").GetComponent<GUITexture>();
			// Unlike the level menu's top bar, nothing on this menu is stretched to the screen
			// width. Every element keeps the width and height it already has.
			tempTexture.pixelInset = new Rect( 37, 224, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
		} 
	}
}
