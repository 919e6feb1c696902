/*
 * Runs the pause overlay. Start caches the child objects, marks the GUI layer active, makes
 * everything transparent, starts the fade-in animations, sets the toggle icons from the stored
 * settings, may load an ad, and starts a coroutine that stops game time 0.2 seconds later. On each
 * frame, Update reads GameData.Instance.input: it lights a button when a touch begins and acts
 * when the touch ends. The resume, level menu, help and restart actions restore Time.timeScale
 * through UnFreeze and close the ad. The music, sound and messages buttons flip a GameData flag
 * and call Refresh to swap icons.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class Menu_pauseLogic : MonoBehaviour
{
	/// <summary>
	/// Tinted and animated only; it is not handled as a button.
	/// </summary>
	GameObject BG_packageMenu_shadow;

	public GameObject BG_side_bar;
	GameObject btn_help_pause;
	GameObject btn_levelMenu_pause;
	GameObject btn_messages_pause;
	GameObject btn_music_pause;
	GameObject btn_restart_pause;
	GameObject btn_resume_pause;
	GameObject btn_sfx_pause;

	/// <summary>
	/// Icon pairs that Refresh picks from according to the matching GameData flag; they are not
	/// assigned anywhere in this class.
	/// </summary>
	public Texture music_off, music_on, sfx_off, sfx_on, msg_off, msg_on;

	/// <summary>
	/// Set in Start, so it refers to the most recently started pause menu.
	/// </summary>
	public static Menu_pauseLogic Instance;

	public Menu_pauseLogic ()
	{
	}

	void Start ()
	{
		Instance = this;

		// Children are looked up by name, so renaming one in the prefab affects every later use of
		// its field.
		BG_packageMenu_shadow = mgUnityUtils.FindChild (this.gameObject, "BG_packageMenu_shadow");
		BG_side_bar = mgUnityUtils.FindChild (this.gameObject, "BG_side_bar");
		btn_help_pause = mgUnityUtils.FindChild (this.gameObject, "btn_help_pause");
		btn_levelMenu_pause = mgUnityUtils.FindChild (this.gameObject, "btn_levelMenu_pause");
		btn_messages_pause = mgUnityUtils.FindChild (this.gameObject, "btn_messages_pause");
		btn_music_pause = mgUnityUtils.FindChild (this.gameObject, "btn_music_pause");
		btn_restart_pause = mgUnityUtils.FindChild (this.gameObject, "btn_restart_pause");
		btn_resume_pause = mgUnityUtils.FindChild (this.gameObject, "btn_resume_pause");
		btn_sfx_pause = mgUnityUtils.FindChild (this.gameObject, "btn_sfx_pause");
		
		// Stays raised while the overlay exists; OnDisable lowers it again unless help is showing.
		GameData.Instance.isGUILayerActive = true;

		BG_packageMenu_shadow.renderer.material.color = new Color (0f, 0f, 0f, 0f);
		// Alpha is forced to zero before the fade-in animations start, so they begin from fully
		// transparent.
		InstanteHide ();
		AnimateFadeIn ();
		Refresh ();
		// The pause ad loads only when three conditions hold: messages are on, the messages
		// manager's current window is MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP, and more than six levels
		// are complete. Seven completed levels qualifies; six does not. The same test runs again
		// when the messages button is toggled.
		if (GameData.Instance.MessagesOn && GameData.Instance.MessagesManager.getWindow () == MessageWindows.MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP && GameData.Instance.SummarizedScore.completeLevelCount > 6) {
			mgVelnovioAds.Instance.LoadAd ("VelnovioAds/Pause_Ad");
		}

		// Started by name. Time keeps passing normally during the 0.2 second wait.
		StartCoroutine ("Freeze");
	}

	public void InstanteHide ()
	{
		// Gray with zero alpha, using the same RGB that ButtonLight uses for an unlit button.
		BG_packageMenu_shadow.renderer.material.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		BG_side_bar.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_help_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_levelMenu_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_messages_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_music_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_restart_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_resume_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
		btn_sfx_pause.guiTexture.color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0f);
	}

	public IEnumerator Freeze ()
	{
		// WaitForSeconds counts scaled time, so this wait would never finish if timeScale were
		// already 0.
		yield return new WaitForSeconds (0.2f);
		// Zero halts everything driven by scaled time until UnFreeze sets it back to 1.
		Time.timeScale = 0f;
	}

	public void UnFreeze ()
	{
		Time.timeScale = 1.0f;
	}

	public void AnimateFadeIn ()
	{
		// Each clip name must exist on that object's Animation component; the shadow and the side
		// bar use different clips from the buttons.
		BG_packageMenu_shadow.animation.Play ("ANIM_MaterialFadeInBlackShadow");
		BG_side_bar.animation.Play ("ANIM_GUIFadeIn96");
		btn_help_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_levelMenu_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_messages_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_music_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_restart_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_resume_pause.animation.Play ("ANIM_GUIFadeInHalf");
		btn_sfx_pause.animation.Play ("ANIM_GUIFadeInHalf");
	}

	public void Refresh ()
	{
		// Each button's texture mirrors its flag, so calling Refresh after a toggle keeps the icon
		// and the setting in step.
		if (GameData.Instance.IsMusicOn) {
			btn_music_pause.GetComponent<GUITexture> ().texture = music_on;
		} else {
			btn_music_pause.GetComponent<GUITexture> ().texture = music_off;
		}

		if (GameData.Instance.IsSFXOn) {
			btn_sfx_pause.GetComponent<GUITexture> ().texture = sfx_on;
		} else {
			btn_sfx_pause.GetComponent<GUITexture> ().texture = sfx_off;
		}
		
		if (GameData.Instance.MessagesOn) {
			btn_messages_pause.GetComponent<GUITexture> ().texture = msg_on;
		} else {
			btn_messages_pause.GetComponent<GUITexture> ().texture = msg_off;
		}
	}

	void Update ()
	{
		HandleUserTouchObject ();
	}

	void OnDisable ()
	{
		// The GUI layer stays marked active if help is displayed, which matters on the help path:
		// that path shows help and then destroys this menu.
		GameData.Instance.isGUILayerActive = GameData.Instance.IsHelpDisplayed;
	}

	/// <summary>
	/// The lit state raises green and blue on the button's GUITexture, the unlit state restores the
	/// base gray, and both keep half alpha.
	/// </summary>
	void ButtonLight (GameObject button, bool status)
	{
		if (status) {
			button.GetComponent<GUITexture> ().color = new Color (0.5019608f, 0.76862746f, 0.76862746f, 0.5019608f);
		} else {
			button.GetComponent<GUITexture> ().color = new Color (0.5019608f, 0.5019608f, 0.5019608f, 0.5019608f);
		}
	}

	public void HandleUserTouchObject ()
	{
		// Without an input object there is nothing to read this frame.
		if (GameData.Instance.input == null) {
			return;
		}
		// When a touch begins, only the first matching button in this order is lit; nothing else
		// happens until the touch ends.
		if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began) {
			if (mgUnityUtils.CheckGUIButtonClicked (this.btn_resume_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_resume_pause, true);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_levelMenu_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_levelMenu_pause, true);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_help_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_help_pause, true);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_restart_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_restart_pause, true);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_music_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_music_pause, true);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_sfx_pause, GameData.Instance.input.InputPosition)) {
				ButtonLight (this.btn_sfx_pause, true);
			}
		} else if (GameData.Instance.input.InputTouchPhase == TouchPhase.Ended) {
			if (mgUnityUtils.CheckGUIButtonClicked (this.btn_resume_pause, GameData.Instance.input.InputPosition)) {
				// Resume shows the in-game menu again, through its logic instance if one exists
				// and otherwise through the GUI holder.
				if (Menu_inGameLogic.Instance != null) {
					Menu_inGameLogic.Instance.AnimateFadeIn ();
				} else {
					BaseCamera.GUIHolder.ShowInGameMenu ();
				}
				// Takes this menu out of PrefabResolutionLoader.Currents before it is destroyed.
				PrefabResolutionLoader.Currents.Remove (this.gameObject);
				UnFreeze ();
				mgVelnovioAds.Instance.CloseAd ();
				// Destroy takes effect at the end of the frame, so the sound call below still
				// runs.
				Destroy (this.gameObject);
				enGameSFX.Instance.PlaySound (mgCharacterSounds.Effects_PressButton.name);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_levelMenu_pause, GameData.Instance.input.InputPosition)) {
				UnFreeze ();
				mgVelnovioAds.Instance.CloseAd ();
				// Time is restored before leaving, because timeScale is global and the next screen
				// would otherwise start frozen.
				BaseCamera.LoadScreen (Constants.SCREEN_LEVEL);
				enGameSFX.Instance.PlaySound (mgCharacterSounds.Effects_PressButton.name);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_help_pause, GameData.Instance.input.InputPosition)) {
				enHelpSequence helpSeq = null;
				// Package ids 1 to 4 map to the help sequence with the same number; any other id
				// leaves helpSeq null when it is passed to Show.
				if (GameData.Instance.packageId == 4) {
					helpSeq = Constants.GetHelpSequence (4);
				} else if (GameData.Instance.packageId == 3) {
					helpSeq = Constants.GetHelpSequence (3);
				} else if (GameData.Instance.packageId == 2) {
					helpSeq = Constants.GetHelpSequence (2);
				} else if (GameData.Instance.packageId == 1) {
					helpSeq = Constants.GetHelpSequence (1);
				}
				enGameSFX.Instance.PlaySound (mgCharacterSounds.Effects_PressButton.name);
				goHelp.Instance.Show (helpSeq);
				UnFreeze ();
				mgVelnovioAds.Instance.CloseAd ();
				Destroy (this.gameObject);
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_restart_pause, GameData.Instance.input.InputPosition)) {
				// Outside god mode, restart reloads the game screen. In god mode it instead
				// records a win with one move and runs the end-of-game checks.
				if (!GameData.Instance.GodMode) {
					BaseCamera.LoadScreen (Constants.SCREEN_GAME);
					enGameSFX.Instance.PlaySound (mgCharacterSounds.Effects_PressButton.name);
				} else {
					GameData.Instance.GameStatus = Constants.GAME_STATUS_WIN;
					GameData.Instance.NumOfMoves = 1;
					preloadGame.Instance.CheckGameEndAnimations ();
				}
				UnFreeze ();
				mgVelnovioAds.Instance.CloseAd ();
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_music_pause, GameData.Instance.input.InputPosition)) {
				// Music starts or stops at once rather than on the next screen.
				GameData.Instance.IsMusicOn = !GameData.Instance.IsMusicOn;
				if (GameData.Instance.IsMusicOn) {
					enGameMusic.Instance.PlayAmbient ();
				} else {
					enGameMusic.Instance.StopSound ();
				}
				Refresh ();
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_sfx_pause, GameData.Instance.input.InputPosition)) {
				// Only the flag and the icon change here; no sound is started or stopped.
				GameData.Instance.IsSFXOn = !GameData.Instance.IsSFXOn;
				Refresh ();
			} else if (mgUnityUtils.CheckGUIButtonClicked (this.btn_messages_pause, GameData.Instance.input.InputPosition)) {
				GameData.Instance.MessagesOn = !GameData.Instance.MessagesOn;
				// Turning messages on runs the ad test from Start again; turning them off, or
				// failing the test, closes the ad.
				if (GameData.Instance.MessagesOn && GameData.Instance.MessagesManager.getWindow () == MessageWindows.MSG_WINDOW_FLIPANDSCROLL_USAGE_TIP && GameData.Instance.SummarizedScore.completeLevelCount > 6) {
					mgVelnovioAds.Instance.LoadAd ("VelnovioAds/Pause_Ad");
				} else {
					mgVelnovioAds.Instance.CloseAd ();
				}
				Refresh ();
			}

			// This reset runs after every touch end, whether or not a button was hit.
			ButtonLight (btn_resume_pause, false);
			ButtonLight (btn_levelMenu_pause, false);
			ButtonLight (btn_help_pause, false);
			ButtonLight (btn_restart_pause, false);
			ButtonLight (btn_music_pause, false);
			ButtonLight (btn_sfx_pause, false);
		}
	}
}
