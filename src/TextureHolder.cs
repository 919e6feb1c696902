/*
 * Loads ten digit textures for the current screen size when the component awakes, and returns the
 * texture for a given digit. The folder and file suffix come from GameData.Instance.ScreenType, so
 * all ten digits come from the same size set. Because loading happens in Awake, the textures are
 * in place before any Start method runs.
 */
using UnityEngine;

public class TextureHolder : MonoBehaviour
{
	Texture text_number_0, text_number_1, text_number_2, text_number_3, text_number_4;
	Texture text_number_5, text_number_6, text_number_7, text_number_8, text_number_9;

	public TextureHolder()
	{
	}

	/// <summary>
	/// Digits 0 to 9 map to their fields; any other value, such as 12 or -1, returns null, so a
	/// multi-digit number has no single texture.
	/// </summary>
	public Texture getNumberTexture (int num)
	{
		if (num == 0) {
			return text_number_0;
		} else if (num == 1) {
			return text_number_1;
		} else if (num == 2) {
			return text_number_2;
		} else if (num == 3) {
			return text_number_3;
		} else if (num == 4) {
			return text_number_4;
		} else if (num == 5) {
			return text_number_5;
		} else if (num == 6) {
			return text_number_6;
		} else if (num == 7) {
			return text_number_7;
		} else if (num == 8) {
			return text_number_8;
		} else if (num == 9) {
			return text_number_9;
		}
		return null;
	}

	void Awake ()
	{
		// Only small and medium have their own sets; every other screen type, huge included, uses
		// the Large textures.
		int    scr_type = GameData.Instance.ScreenType;
		string scr_path = null;
		string scr_suff = null;
		if (scr_type == Constants.SCREEN_TYPE_SMALL) {
			scr_path = "Small";
			scr_suff = "sml";
		} else if (scr_type == Constants.SCREEN_TYPE_MEDIUM) {
			scr_path = "Medium";
			scr_suff = "med";
		} else {
			scr_path = "Large";
			scr_suff = "lrg";
		}

		// On a medium screen, digit 3 loads Textures/Medium/text_number_3_med. If the file is
		// missing, Resources.Load returns null and that field stays null.
		text_number_0 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_0_" + scr_suff);
		text_number_1 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_1_" + scr_suff);
		text_number_2 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_2_" + scr_suff);
		text_number_3 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_3_" + scr_suff);
		text_number_4 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_4_" + scr_suff);
		text_number_5 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_5_" + scr_suff);
		text_number_6 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_6_" + scr_suff);
		text_number_7 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_7_" + scr_suff);
		text_number_8 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_8_" + scr_suff);
		text_number_9 = (Texture)Resources.Load ("Textures/" + scr_path + "/text_number_9_" + scr_suff);
	}
}
