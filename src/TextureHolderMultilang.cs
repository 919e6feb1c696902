/*
 * Loads localized and fixed text images for the current screen size in Awake, and looks them up by
 * key. Each key array lines up by index with its texture array, so a key added to names or
 * defaults gets a load at the same position.
 */
using UnityEngine;

public class TextureHolderMultilang : MonoBehaviour
{
	public Texture[] strs_names;
	public Texture[] strs_defaults;
	
	string[] names = new string[] {"best", "failed", "fantastic", "levelMenu", "minimum", "moves", "next", "restart", "resume", "undo"};
	string[] defaults = new string[] {"text_forest", "text_snow", "text_swamp", "text_wildWest", "text_easy", "text_hard", "eng_hard", "eng_easy"};
	
	public TextureHolderMultilang()
	{
	}

	/// <summary>
	/// Both public arrays are replaced here, so any values assigned before Awake are discarded.
	/// </summary>
	void Awake ()
	{
		LoadDefaults ();
		LoadTextByLang ();
	}

	void LoadDefaults ()
	{
		strs_defaults = new Texture[defaults.Length];
		int    scr_type = GameData.Instance.ScreenType;
		string scr_path = null;
		if (scr_type == Constants.SCREEN_TYPE_SMALL) {
			scr_path = "Small";
		} else if (scr_type == Constants.SCREEN_TYPE_MEDIUM) {
			scr_path = "Medium";
		} else if (scr_type == Constants.SCREEN_TYPE_LARGE) {
			scr_path = "Large";
		} else {
			// Unlike the digit textures, the huge screen type has its own folder here.
			scr_path = "Huge";
		}

		for (int i = 0; i < defaults.Length; i++) {
			strs_defaults [i] = (Texture)Resources.Load ("Text/" + scr_path + "/" + defaults [i]);
		}
	}

	void LoadTextByLang ()
	{
		strs_names = new Texture[names.Length];
		int    scr_type = GameData.Instance.ScreenType;
		string scr_path = null;
		if (scr_type == Constants.SCREEN_TYPE_SMALL) {
			scr_path = "Small";
		} else if (scr_type == Constants.SCREEN_TYPE_MEDIUM) {
			scr_path = "Medium";
		} else if (scr_type == Constants.SCREEN_TYPE_LARGE) {
			scr_path = "Large";
		} else {
			scr_path = "Huge";
		}

		// The prefix comes from indexing Constants.LANG_PREFIX with GameData.Instance.Lang; on a
		// large screen the key best loads Text/Large/ followed by the prefix and best.
		string scr_pref = Constants.LANG_PREFIX [GameData.Instance.Lang];

		for (int i = 0; i < names.Length; i++) {
			strs_names [i] = (Texture)Resources.Load ("Text/" + scr_path + "/" + scr_pref + names [i]);
		}
	}

	public Texture getTexture (string name)
	{
		// Localized keys are searched first, then the fixed ones; an unknown key returns null.
		for (int i = 0; i < names.Length; i++) {
			if (names [i] == name) {
				return strs_names [i];
			}
		}
		for (int i = 0; i < defaults.Length; i++) {
			if (defaults [i] == name) {
				return strs_defaults [i];
			}
		}
		return null;
	}
}
