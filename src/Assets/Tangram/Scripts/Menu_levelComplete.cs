/*
 * Lays out a level-complete screen made of GUITexture children of this object. It runs once, when
 * Unity calls Start. It reads the current screen size, picks one of four hard-coded layouts by
 * GameData.Instance.ScreenType, and moves each named child by replacing its pixelInset. Every x
 * and y is half the screen width or height plus a fixed pixel offset. The inset's existing width
 * and height are carried over, so sizes come from however the textures were set up before this
 * runs. No state is kept after Start, and the child names here must match the object's hierarchy
 * in all four branches.
 */
using UnityEngine;

/// <summary>
/// Component with no fields. Its only job is the one-time repositioning done in Start, so it has to
/// sit on the parent object that owns all the named GUITexture children.
/// </summary>
public class Menu_levelComplete : MonoBehaviour {

	/// <summary>
	/// Each branch repeats the same find-then-set pair per element. Only the two position offsets
	/// differ, so any element added or renamed has to be changed in every branch to stay consistent
	/// across screen sizes. The elements do not depend on each other, so the order of the pairs
	/// inside a branch does not matter.
	/// </summary>
	private void Start () {
		// One variable is reused for every element. Each assignment below overwrites it before
		// use, so no element's texture carries over into the next one.
		GUITexture obj = null;
		// The screen size is read once here, so a resolution change after Start is not reflected
		// unless Start logic runs again. Halving uses integer division: an odd height of 481 gives
		// 240, the same as 480.
		int height = Screen.height;
		int width = Screen.width;
		
		// The four ScreenType cases are checked in turn with else-if. A value matching none of
		// them leaves every child wherever the scene placed it, because there is no fallback
		// branch.
		if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
		{
			// FindChild's result is used at once with no null check. If a child has no GUITexture,
			// GetComponent yields null and the pixelInset access on the next line throws, which
			// skips every element after it.
			obj = mgUnityUtils.FindChild (gameObject, "blackStrip").GetComponent<GUITexture>();
			// The strip keeps x at 0 and only its vertical placement depends on the screen. Its
			// width is whatever the inset already had, so spanning the screen relies on that
			// preset width.
			obj.pixelInset = new Rect(0, height/2 - 105, obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "btn_levelMenu").GetComponent<GUITexture>();
			// The three buttons share one y and are 78 px apart in this layout (restart -100,
			// level menu -22, next +56). On an 800x480 screen they land at x 300, 378 and 456, all
			// at y 240-114 = 126.
			obj.pixelInset = new Rect(width/2 - 22, height/2 - 114, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "btn_nextLevel").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 + 56 , height/2 - 114, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "btn_restart").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 100, height/2 - 114,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1").GetComponent<GUITexture>();
			// The three acorn slots sit on one row at 59 px steps (-79, -20, +39), 51 px from the
			// vertical centre.
			obj.pixelInset = new Rect(width/2 - 79, height/2 - 51,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1_win").GetComponent<GUITexture>();
			// Each _win icon gets exactly the same rectangle as its plain counterpart, so the two
			// occupy one spot and whichever is visible appears in the same place.
			obj.pixelInset = new Rect(width/2 - 79,  height/2 - 51,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 20, height/2 - 51, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 20,  height/2 - 51, obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +39,  height/2 - 51, obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +39, height/2 - 51,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "Improved_result").GetComponent<GUITexture>();
			// This element has the largest horizontal offset in the layout, 228 px left of centre.
			// On a screen narrower than 456 px its x becomes negative.
			obj.pixelInset = new Rect(width/2 - 228,  height/2 +44,  obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "Squirrel_happy").GetComponent<GUITexture>();
			// The squirrel is placed right of the acorn row, 90 px from centre, with its own
			// vertical offset of -58 rather than the acorns' -51.
			obj.pixelInset = new Rect(width/2 + 90,  height/2 -58, obj.pixelInset.width, obj.pixelInset.height);
			
			
			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete").GetComponent<GUITexture>();
			// Each label is followed by three digit textures. In this layout every digit sits 5 px
			// higher in y than its label (29 to 34 here; 3 to 8 and 55 to 60 for the other two
			// rows).
			obj.pixelInset = new Rect(width/2 - 134,  height/2+29, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_1").GetComponent<GUITexture>();
			// Digits of a number are 14 px apart (+40, +54, +68). All three score rows use the
			// same x columns so their digits line up vertically.
			obj.pixelInset = new Rect(width/2 +40,  height/2+34,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +54,  height/2+34,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +68,  height/2+34,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_diffeculty").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 -90,  height/2+94,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The level digits use a tighter 7 px step, and their order on screen is not their
			// name order: _2 sits at +16, _1 at +23, _3 at +30.
			obj.pixelInset = new Rect(width/2 +23,  height/2+99,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +16,  height/2+99,  obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +30, height/2+99, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete").GetComponent<GUITexture>();
			// Of the three labelled rows this one has the smallest y offset (+3), followed by best
			// (+29) and moves (+55), each 26 px apart.
			obj.pixelInset = new Rect(width/2 -110, height/2+3, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +40, height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +54, height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+68,  height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete").GetComponent<GUITexture>();
			// This row's digits repeat the +40/+54/+68 columns used by the other two rows.
			// Changing one row's columns alone would break the vertical alignment.
			obj.pixelInset = new Rect(width/2 -124,  height/2+55, obj.pixelInset.width, obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+40, height/2+60,  obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+54,  height/2+60, obj.pixelInset.width,  obj.pixelInset.height);
			
			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +68,  height/2+60,  obj.pixelInset.width,  obj.pixelInset.height);
		}
		else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM)
		{
			obj = mgUnityUtils.FindChild (gameObject, "blackStrip").GetComponent<GUITexture>();
			// The strip is dropped to 155 px below centre; on a 1024x768 screen its y is 384-155 =
			// 229.
			obj.pixelInset = new Rect(0, height/2 - 155, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_levelMenu").GetComponent<GUITexture>();
			// The buttons are now 140 px apart (restart -180, level menu -40, next +100), so level
			// menu stays nearest the centre as in the small layout.
			obj.pixelInset = new Rect(width/2 - 40, height/2 - 170, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_nextLevel").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 + 100 , height/2 - 170, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_restart").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 180, height/2 - 170,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1").GetComponent<GUITexture>();
			// The acorn step widens to 103 px (-136, -33, +70), and the _win copies below again
			// reuse each position exactly.
			obj.pixelInset = new Rect(width/2 - 136, height/2 - 80,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 136,  height/2 - 80,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 33, height/2 - 80, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 33,  height/2 - 80, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +70,  height/2 - 80, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +70, height/2 - 80,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Improved_result").GetComponent<GUITexture>();
			// Here the result banner is 382 px left of centre, so it needs a screen at least 764
			// px wide to keep x non-negative.
			obj.pixelInset = new Rect(width/2 - 382, height/2 +36, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Squirrel_happy").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 + 154, height/2 -95, obj.pixelInset.width, obj.pixelInset.height);


			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 215, height/2+40, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_1").GetComponent<GUITexture>();
			// The digits are 24 px apart (+58, +82, +106) and 8 px above their label's y (40 to
			// 48).
			obj.pixelInset = new Rect(width/2 +58, height/2+48,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +82, height/2+48,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +106, height/2+48,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_diffeculty").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 -150, height/2+137,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The level digits step by 11 px with the same out-of-name order: _2 at +20, _1 at
			// +31, _3 at +42.
			obj.pixelInset = new Rect(width/2 +31, height/2+145,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +20, height/2+145,  obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +42, height/2+145,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete").GetComponent<GUITexture>();
			// This label's y is exactly half the height, with no offset. Its digits keep the usual
			// +8 shift, landing at height/2+8.
			obj.pixelInset = new Rect(width/2 -174, height/2, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +58, height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +82, height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+106,  height/2+8,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete").GetComponent<GUITexture>();
			// The moves label is at +80 and its digits at +88, continuing the same 8 px
			// label-to-digit gap used by the other two rows in this layout.
			obj.pixelInset = new Rect(width/2 -199,  height/2+80, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+58, height/2+88,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+82, height/2+88, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+106,  height/2+88,  obj.pixelInset.width,  obj.pixelInset.height);
		}
		else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE) 
		{
			obj = mgUnityUtils.FindChild (gameObject, "blackStrip").GetComponent<GUITexture>();
			// The strip sits 210 px below centre. With a 1536-pixel-high screen that is 768-210 =
			// 558.
			obj.pixelInset = new Rect(0, height/2 - 210, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_levelMenu").GetComponent<GUITexture>();
			// The buttons are 180 px apart (restart -232, level menu -52, next +128), all at 232
			// px below centre.
			obj.pixelInset = new Rect(width/2 - 52, height/2 - 232, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_nextLevel").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +128 , height/2 - 232, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_restart").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 232, height/2 - 232,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1").GetComponent<GUITexture>();
			// The acorns step by 128 px (-170, -42, +86) at 102 px below centre, and the _win
			// copies repeat each position.
			obj.pixelInset = new Rect(width/2 - 170, height/2 - 102,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 170,  height/2 - 102,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 42, height/2 - 102, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 42,  height/2 - 102, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +86,  height/2 - 102, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +86, height/2 - 102,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Improved_result").GetComponent<GUITexture>();
			// The banner offset of -488 means a screen narrower than 976 px puts its left edge at
			// a negative x.
			obj.pixelInset = new Rect(width/2 - 488, height/2 +62, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Squirrel_happy").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 + 188, height/2 -121, obj.pixelInset.width, obj.pixelInset.height);


			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 292, height/2+47, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_1").GetComponent<GUITexture>();
			// The digits are 28 px apart (+92, +120, +148). The gap from each label to its digits
			// is 13 px here (47 to 60, -4 to 9, 98 to 111).
			obj.pixelInset = new Rect(width/2 +92, height/2+60,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +120, height/2+60,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +148, height/2+60,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_diffeculty").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 -212, height/2+169,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The level digits step by 14 px, again ordered _2 (+28), _1 (+42), _3 (+56) from left
			// to right.
			obj.pixelInset = new Rect(width/2 +42, height/2+183,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +28, height/2+183,  obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +56, height/2+183,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete").GetComponent<GUITexture>();
			// This is the only label in this layout with a negative vertical offset. It sits 4 px
			// below centre while its digits sit 9 px above.
			obj.pixelInset = new Rect(width/2 -238, height/2 -4, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +92, height/2+9,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +120, height/2+9,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +148,  height/2+9,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete").GetComponent<GUITexture>();
			// This label starts at -272, slightly right of the best label's -292, and its digits
			// reuse the shared +92/+120/+148 columns.
			obj.pixelInset = new Rect(width/2 -272,  height/2+98, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+92, height/2+111,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+120, height/2+111, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+148,  height/2+111,  obj.pixelInset.width,  obj.pixelInset.height);
		}
		else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE) 
		{
			obj = mgUnityUtils.FindChild (gameObject, "blackStrip").GetComponent<GUITexture>();
			// The strip sits 315 px below centre, so a screen shorter than 630 px would push its y
			// below zero.
			obj.pixelInset = new Rect(0, height/2 - 315, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_levelMenu").GetComponent<GUITexture>();
			// The buttons are 270 px apart (restart -348, level menu -78, next +192). Restart's x
			// and y offsets are both -348.
			obj.pixelInset = new Rect(width/2 - 78, height/2 - 348, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_nextLevel").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +192 , height/2 - 348, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "btn_restart").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 348, height/2 - 348,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1").GetComponent<GUITexture>();
			// The acorns step by 192 px (-255, -63, +129) at 112 px below centre, each shared with
			// its _win copy.
			obj.pixelInset = new Rect(width/2 - 255, height/2 - 112,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_1_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 255,  height/2 - 112,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 63, height/2 - 112, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_2_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 63,  height/2 - 112, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +129,  height/2 - 112, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "icon_acorn_3_win").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +129, height/2 - 112,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Improved_result").GetComponent<GUITexture>();
			// At -616 the banner needs a screen at least 1232 px wide to keep its x non-negative.
			obj.pixelInset = new Rect(width/2 - 616, height/2 +93, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "Squirrel_happy").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 + 282, height/2 -141, obj.pixelInset.width, obj.pixelInset.height);


			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 - 403, height/2+116, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_1").GetComponent<GUITexture>();
			// The digits are 48 px apart (+108, +156, +204) and 15 px above their label (116 to
			// 131).
			obj.pixelInset = new Rect(width/2 +108, height/2+131,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +156, height/2+131,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_bestComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +204, height/2+131,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_diffeculty").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 -290, height/2+304,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_1").GetComponent<GUITexture>();
			// The level digits step by 28 px in the same order as the other layouts: _2 at +80, _1
			// at +108, _3 at +136.
			obj.pixelInset = new Rect(width/2 +108, height/2+320,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +80, height/2+320,  obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_level_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +136, height/2+320,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete").GetComponent<GUITexture>();
			// The minimum row sits at +39 with digits at +54. The best and moves rows follow at
			// +116/+131 and +193/+208, so the rows are 77 px apart.
			obj.pixelInset = new Rect(width/2 -327, height/2 +39, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_1").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +108, height/2+54,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 +156, height/2+54,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_minimumComplete_number_3").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+204,  height/2+54,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2 -372,  height/2+193, obj.pixelInset.width, obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_1").GetComponent<GUITexture>();
			// The moves digits repeat the shared +108/+156/+204 columns at height/2+208. With a
			// 1600-pixel-high screen that is 1008.
			obj.pixelInset = new Rect(width/2+108, height/2+208,  obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_2").GetComponent<GUITexture>();
			obj.pixelInset = new Rect(width/2+156, height/2+208, obj.pixelInset.width,  obj.pixelInset.height);

			obj = mgUnityUtils.FindChild (gameObject, "text_movesComplete_number_3").GetComponent<GUITexture>();
			// This is the last placement. After it Start returns and the component does nothing
			// further, so later screen changes leave these positions as they are.
			obj.pixelInset = new Rect(width/2+204,  height/2+208,  obj.pixelInset.width,  obj.pixelInset.height);
		}
	}
}
