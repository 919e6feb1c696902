/*
 * Runs the level-failed window. Start caches the buttons, makes the strip transparent, sets the
 * GUI-layer flag and hides other GUI. It then plays the defeat animation that matches
 * GameData.Instance.LevelFailedType and schedules its sound 1.85 s later. Update polls touches:
 * touch begin lights a button, and touch end acts on it. The actions are opening the level menu,
 * restarting, or an undo that pops the last board state and resumes play in place by destroying
 * this window. Unlike the complete window, input is not blocked while the animation plays.
 */
using UnityEngine;
using System.Collections;

public class Menu_levelFailedLogic : MonoBehaviour {
    GameObject btn_levelMenu;
    GameObject btn_restart;
    GameObject btn_undo;
    GameObject blackStrip;

    /// <summary>
    /// One-character code chosen together with the animation and passed to PlayEndGameSound; it
    /// keeps its default '\0' if no failure type matches.
    /// </summary>
    char opponentType;

    void Start() {
        btn_levelMenu = mgUnityUtils.FindChild(gameObject, "btn_levelMenu");
        btn_restart = mgUnityUtils.FindChild(gameObject, "btn_restart");
        btn_undo = mgUnityUtils.FindChild(gameObject, "btn_undo");
        blackStrip = mgUnityUtils.FindChild(gameObject, "blackStrip");
        blackStrip.guiTexture.color = new Color(0x80 / 255f, 0x80 / 255f, 0x80 / 255f, 0);
        GameData.Instance.isGUILayerActive = true; // activate GUI layer
        BaseCamera.GUIHolder.CloseOtherGUIElements(gameObject); // show only lose menu
        StartOpponentAnimation();
    }
    
    public void StartOpponentAnimation() {
        // load correct texture and animation from dictionary
        GameObject go = mgUnityUtils.FindChild(gameObject, "Opponent_win");
        // If no failure type matches below, no animation starts and the image stays without a
        // texture.
        go.guiTexture.texture = null;
    
        string animationName = null;
        // Both hog failures share the code 'H'; each failure type has its own animation name.
        if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_SQUIRREL_IN_SWAMP) {
            animationName = "Squirrel_Swamp";
            opponentType = 'M';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_HOG_KILL_SQUIRREL) {
            animationName = "WinHogAttack";
            opponentType = 'H';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_HOG_EAT_ACORN) {
            animationName = "WinHogEat";
            opponentType = 'H';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_MOUSE_EAT_ACORN) {
            animationName = "WinMouseEat";
            opponentType = 's';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_ALLIGATOR_KILL_SQUIRREL) {
            animationName = "WinAlligatorAttack";
            opponentType = 'G';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_WOLF_KILL_SQUIRREL) {
            animationName = "WinWolfAttack";
            opponentType = 'W';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_SNAKE_KILL_SQUIRREL) {
            animationName = "WinSnakeAttack";
            opponentType = 'K';
        } else if (GameData.Instance.LevelFailedType == Constants.LEVEL_FAILED_PORCUPINE_KILL_SQUIRREL) {
            animationName = "WinPorcupineAttack";
            opponentType = 'P';
        }
        
        if (animationName != null) {
            // Every TextureAnimation component on the object whose AnimationId equals the name is
            // started, not just the first.
            TextureAnimation[] animations = go.GetComponents<TextureAnimation>();
            for (int i = 0; i < animations.Length; i++) {
                if (animations[i].AnimationId.CompareTo(animationName) == 0) {
                    animations[i].StartAnimateFrames();
                }
            }
        }
        
        // The sound is scheduled even when no failure type matched; it then receives the default
        // code.
        StartCoroutine("PlayDelayedSound");
    }
    
    IEnumerator PlayDelayedSound() {
        // Fixed delay before the end-game sound, not tied to the animation's length.
        yield return new WaitForSeconds( 1.85f );
        enGameSFX.Instance.PlayEndGameSound( opponentType );
    }
    
    void OnDisable() {
        // Pairs with the flag set in Start; the undo path relies on this, because it destroys the
        // window instead of loading a screen.
        GameData.Instance.isGUILayerActive = false; // deactivate GUI layer
    }

    void Update() {
        HandleUserTouchObject();
    }
    
    /// <summary>
    /// Same highlight and normal tints as the level-complete window.
    /// </summary>
    void ButtonLight(GameObject button, bool status) {
        if (status == true) {
            button.GetComponent<GUITexture>().color = new Color(0x80 / 255f, 0xc4 / 255f, 0xc4 / 255f, 0x80 / 255f);
        } else {
            button.GetComponent<GUITexture>().color = new Color(0x80 / 255f, 0x80 / 255f, 0x80 / 255f, 0x80 / 255f);
        }
    }

    /// <summary>
    /// On touch begin, only the first button under the touch is lit, checked in the order menu,
    /// restart, undo. On touch end, the matching button acts, and a release elsewhere clears all
    /// highlights.
    /// </summary>
    public void HandleUserTouchObject() {
        if (GameData.Instance.input == null) {
            return;
        }

        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began) {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_levelMenu, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_levelMenu, true);
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_restart, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_restart, true);
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_undo, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_undo, true);
            }
        }
        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Ended) {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_levelMenu, GameData.Instance.input.InputPosition)){
                BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
	            enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_restart, GameData.Instance.input.InputPosition)){
                BaseCamera.LoadScreen(Constants.SCREEN_GAME);
	            enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_undo, GameData.Instance.input.InputPosition)){
                // perform from HistoryStack.Undo(), but without saving points / animations etc.
                // what happens at the end of HistoryStack.Undo()
                GameData.Instance.MatrixHistory.Pop();
                // Clears the pending move and the end-of-level animation flag so the board does
                // not replay the losing move.
                GameData.Instance.Move.Clear();
                GameData.Instance.flagAnimateLevelEnd = false;
                ButtonLight(btn_undo, false);
                preloadGame.Instance.gameBoardScript.Clear();
                preloadGame.Instance.gameBoardScript.BG_levelMenuComplete.SetActive(false);
                // Destroy takes effect at the end of the frame, so the rest of this branch still
                // runs; OnDisable then clears isGUILayerActive.
                Destroy(gameObject);
                // Game status goes back to play, so the board accepts moves again, with ambient
                // music, a reset camera, the level-load animation flag and the in-game menu
                // restored.
                GameData.Instance.GameStatus = Constants.GAME_STATUS_PLAY;       
                enGameMusic.Instance.PlayAmbient();
                GameData.Instance.ResetCamera();     
                GameData.Instance.flagAnimateLevelLoad = true;
                BaseCamera.GUIHolder.ShowInGameMenu();
	            enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
            } else {
                ButtonLight(btn_levelMenu, false);
                ButtonLight(btn_restart, false);
                ButtonLight(btn_undo, false);
            }
        }
    }
}
