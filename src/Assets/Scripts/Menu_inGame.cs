/*
 * Positions the in-game HUD pieces once at start by rewriting the pixelInset of named child
 * GUITextures according to GameData.Instance.ScreenType. Small, medium, large and huge each have
 * their own hard-coded offsets, and any other ScreenType leaves every inset untouched. Each new
 * rect keeps the texture's current width and height and sets only x and y. The x and y are either
 * constants or offsets from the screen width, its half, or the height. Children are looked up by
 * name through mgUnityUtils.FindChild, so the names here must match the children in this object's
 * hierarchy.
 */
using UnityEngine;

public class Menu_inGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Reused for every lookup; nothing is kept after Start, and each block reads the inset it
		// is about to replace only for its size.
		GUITexture item = null;
		int screenHeight = Screen.height;
		int screenWidth = Screen.width;
		
		// Logs the resolution as width then height, for example "1280X800".
		PxLogger.Log (screenWidth + "X" + screenHeight);
		
		// The branch is chosen from the stored ScreenType, not from the width and height read
		// above; those two only feed the offsets.
		if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
		{
			item = mgUnityUtils.FindChild(gameObject, "BG_movesCounter").GetComponent<GUITexture>();
			// The background gets a negative y offset that differs per type: -50 small, -40
			// medium, -32 large, -48 huge.
			item.pixelInset = new Rect(0, -50, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_menu").GetComponent<GUITexture>();
			// The menu and undo buttons share one y near the top; on an 800 by 480 screen the menu
			// button sits at (-27, 430) and the undo button at (755, 430).
			item.pixelInset = new Rect(-27, screenHeight - 50, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth - 45, screenHeight - 50, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_area").GetComponent<GUITexture>();
			// All text pieces sit at y 0 and are spread along x from the screen centre; for an 800
			// wide screen the centre is 400, so text_area starts at 220 and text_diffeculty at
			// 332.
			item.pixelInset = new Rect(screenWidth / 2 - 180, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_diffeculty").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 68, 0, item.pixelInset.width, item.pixelInset.height);
			
			// The level digits are not placed in name order: _2 at -9 lies left of _1 at -4, and
			// _3 at +1 is rightmost, each 5 pixels apart.
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_1").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 4, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 9, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 1, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 72, 0, item.pixelInset.width, item.pixelInset.height);
			
			// The five move digits step by 5 pixels from +137 to +157, so on an 800 wide screen
			// they start at 537 and end at 557.
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_1").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 137, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 142, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 147, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_4").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 152, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_5").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 157, 0, item.pixelInset.width, item.pixelInset.height);
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM)
		{
			// Medium repeats the small layout with larger offsets; on a 1280 wide screen text_area
			// goes to 640 - 300 = 340.
			item = mgUnityUtils.FindChild(gameObject, "BG_movesCounter").GetComponent<GUITexture>();
			item.pixelInset = new Rect(0, -40, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_menu").GetComponent<GUITexture>();
			// The buttons move further from the corner on medium, with y at screenHeight - 80 and
			// the undo button 75 pixels from the right.
			item.pixelInset = new Rect(-55, screenHeight - 80, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth - 75, screenHeight - 80, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_area").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 300, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_diffeculty").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 115, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The medium level digits keep the same order as small (_2 at -20, _1 at -11, _3 at
			// -2) with a 9 pixel step.
			item.pixelInset = new Rect(screenWidth / 2 - 11, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 20, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 2, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 130, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_1").GetComponent<GUITexture>();
			// The move digits step by 9 pixels here, from +240 to +276; on a 1280 wide screen that
			// is 880 to 916.
			item.pixelInset = new Rect(screenWidth / 2 + 240, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 249, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 258, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_4").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 267, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_5").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 276, 0, item.pixelInset.width, item.pixelInset.height);
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE)
		{
			item = mgUnityUtils.FindChild(gameObject, "BG_movesCounter").GetComponent<GUITexture>();
			// Large pieces move further out again; on a 1920 wide screen text_area goes to 960 -
			// 382 = 578.
			item.pixelInset = new Rect(0, -32, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_menu").GetComponent<GUITexture>();
			// Buttons sit 110 pixels below screenHeight, and the undo button sits 94 pixels in
			// from the right edge.
			item.pixelInset = new Rect(-73, screenHeight - 110, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth - 94, screenHeight - 110, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_area").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 382, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_diffeculty").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 152, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The large level digits keep the _2, _1, _3 left-to-right order at -33, -22 and -11,
			// an 11 pixel step.
			item.pixelInset = new Rect(screenWidth / 2 - 22, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 33, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 11, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 168, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_1").GetComponent<GUITexture>();
			// The move digits step by 11 pixels from +298 to +342; on a 1920 wide screen they run
			// from 1258 to 1302.
			item.pixelInset = new Rect(screenWidth / 2 + 298, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 309, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 320, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_4").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 331, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_5").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 342, 0, item.pixelInset.width, item.pixelInset.height);
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE)
		{
			item = mgUnityUtils.FindChild(gameObject, "BG_movesCounter").GetComponent<GUITexture>();
			// Huge uses the biggest offsets; the background shift here is -48, more than large's
			// -32 but less than small's -50.
			item.pixelInset = new Rect(0, -48, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_menu").GetComponent<GUITexture>();
			// Buttons sit 180 pixels below screenHeight, with the menu inset pushed 106 pixels
			// past the left edge and the undo button 145 in from the right.
			item.pixelInset = new Rect(-106, screenHeight - 180, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth - 145, screenHeight - 180, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_area").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 520, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_diffeculty").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 - 164, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// Unlike the other three types, the huge level digits run in name order to the right
			// of centre: _1 at +22, _2 at +40, _3 at +58, an 18 pixel step.
			item.pixelInset = new Rect(screenWidth / 2 + 22, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 40, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_level_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 58, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 200, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_1").GetComponent<GUITexture>();
			// The move digits step by 18 pixels from +402 to +474; on a 2560 wide screen the
			// centre is 1280, so they run from 1682 to 1754.
			item.pixelInset = new Rect(screenWidth / 2 + 402, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_2").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 420, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_3").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 438, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_4").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 456, 0, item.pixelInset.width, item.pixelInset.height);
			
			item = mgUnityUtils.FindChild(gameObject, "text_moves_number_5").GetComponent<GUITexture>();
			item.pixelInset = new Rect(screenWidth / 2 + 474, 0, item.pixelInset.width, item.pixelInset.height);
		}
	}
}
