/*
 * Runs the in-game overlay for a level: the menu and undo buttons, the area and difficulty labels,
 * the level number and the running move counter, all drawn with GUITexture objects found as
 * children by name. Start fills the labels from GameData, hides everything at alpha 0, then either
 * fades the overlay in after a short delay or shows only the move counter at once. Each frame,
 * Update reads touch input for the two buttons and redraws the move digits. The Active flag is
 * shared by the fade methods and SetLabelActive; it decides whether a newly shown digit gets its
 * visible colour right away.
 */
using System.Collections;
using UnityEngine;

public class Menu_inGameLogic : MonoBehaviour
{
    private GameObject btn_hint;
    private GameObject btn_menu;
    private GameObject btn_restart;
    private GameObject btn_undo;
    private GameObject text_level_number_1;
    private GameObject text_level_number_2;
    private GameObject text_level_number_3;
    private GameObject text_area;
    private GameObject text_diffeculty;
    private GameObject BG_movesCounter;
    private GameObject text_moves;
    private GameObject text_moves_number_1;
    private GameObject text_moves_number_2;
    private GameObject text_moves_number_3;
    private GameObject text_moves_number_4;
    private GameObject text_moves_number_5;
    private bool shouldAnimateLevelNum;
    private bool Active;
    private int moveNumberDrawn;
    private int pageId;

    /// <summary>
    /// Set in Start, so it is only valid once this component has started; a later instance replaces
    /// the earlier one.
    /// </summary>
    public static Menu_inGameLogic Instance;

    /// <summary>
    /// The child lookups must come first, because every later step and every other method uses
    /// these fields.
    /// </summary>
    private void Start()
    {
        Instance = this;
        btn_menu = mgUnityUtils.FindChild(gameObject, "btn_menu");
        btn_undo = mgUnityUtils.FindChild(gameObject, "btn_undo");
        text_level_number_1 = mgUnityUtils.FindChild(gameObject, "text_level_number_1");
        text_level_number_2 = mgUnityUtils.FindChild(gameObject, "text_level_number_2");
        text_level_number_3 = mgUnityUtils.FindChild(gameObject, "text_level_number_3");
        text_moves_number_1 = mgUnityUtils.FindChild(gameObject, "text_moves_number_1");
        text_moves_number_2 = mgUnityUtils.FindChild(gameObject, "text_moves_number_2");
        text_moves_number_3 = mgUnityUtils.FindChild(gameObject, "text_moves_number_3");
        text_moves_number_4 = mgUnityUtils.FindChild(gameObject, "text_moves_number_4");
        text_moves_number_5 = mgUnityUtils.FindChild(gameObject, "text_moves_number_5");
        text_moves = mgUnityUtils.FindChild(gameObject, "text_moves");
        text_area = mgUnityUtils.FindChild(gameObject, "text_area");
        BG_movesCounter = mgUnityUtils.FindChild(gameObject, "BG_movesCounter");
        text_diffeculty = mgUnityUtils.FindChild(gameObject, "text_diffeculty");

        // A packageId outside 1 to 4 leaves text_area with whatever texture it already has.
        if (GameData.Instance.packageId == 1)
        {
            text_area.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_forest");
        }
        else if (GameData.Instance.packageId == 2)
        {
            text_area.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_snow");
        }
        else if (GameData.Instance.packageId == 3)
        {
            text_area.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_swamp");
        }
        else if (GameData.Instance.packageId == 4)
        {
            text_area.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_wildWest");
        }

        // Page 0 is shown as easy and any other page as hard; the same page id also centres the
        // map.
        pageId = Constants.GetPageIdByLevelId(GameData.Instance.packageId, GameData.Instance.levelId);
        if (pageId == 0)
        {
            text_diffeculty.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_easy");
        }
        else
        {
            text_diffeculty.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("text_hard");
        }
        goMap.Instance.ChangeCenterPage(pageId);

        // Everything starts fully transparent so that neither the fade-in animations nor
        // ShowMovesNum begin from a visible state.
        text_moves.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_4.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_5.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        BG_movesCounter.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_area.animation.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_diffeculty.guiTexture.color = new Color(1f, 1f, 1f, 0f);

        // Active is still false here, so SetLabelActive inside drawMoveNum does not make digits
        // visible; PlayLevelsAnimation decides how they appear.
        drawLevelNum();
        drawMoveNum(true);
        Active = false;
        PlayLevelsAnimation();
    }

    /// <summary>
    /// The flag is cleared as soon as it is read, so only the first load after the flag is set gets
    /// the animated fade-in. Without the flag, only the move counter is shown.
    /// </summary>
    private void PlayLevelsAnimation()
    {
        if (GameData.Instance.flagAnimateLevelLoad)
        {
            GameData.Instance.flagAnimateLevelLoad = false;
            ChangeButtonsVisibility(false);
            // Started by name so that AnimateFadeOut can cancel it with StopCoroutine using the
            // same string.
            StartCoroutine("DelayedAnimation_FadeIn");
        }
        else
        {
            ShowMovesNum();
        }
    }

    /// <summary>
    /// Shows only the move counter, at half alpha for the text and quarter alpha for its
    /// background; the buttons, level number, area and difficulty labels keep their current
    /// colours. Setting Active lets later digit changes in SetLabelActive appear at once.
    /// </summary>
    public void ShowMovesNum()
    {
        text_moves.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        text_moves_number_1.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        text_moves_number_2.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        text_moves_number_3.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        text_moves_number_4.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        text_moves_number_5.guiTexture.color = new Color(1f, 1f, 1f, 0.5f);
        BG_movesCounter.guiTexture.color = new Color(1f, 1f, 1f, 0.25f);
        Active = true;
    }

    /// <summary>
    /// The 0.1 second wait happens before any fade animation starts; if AnimateFadeOut runs during
    /// the wait, the fade-in never happens.
    /// </summary>
    public IEnumerator DelayedAnimation_FadeIn()
    {
        yield return new WaitForSeconds(0.1f);
        AnimateFadeIn();
    }

    /// <summary>
    /// Changes only the alpha, 1 or 0, on a grey colour, and only for the menu and undo buttons.
    /// </summary>
    private void ChangeButtonsVisibility(bool visible)
    {
        Color color;
        if (visible)
        {
            color = new Color(0.5019608f, 0.5019608f, 0.5019608f, 1f);
        }
        else
        {
            color = new Color(0.5019608f, 0.5019608f, 0.5019608f, 0f);
        }
        btn_menu.guiTexture.color = color;
        btn_undo.guiTexture.color = color;
    }

    /// <summary>
    /// Each label is faded only if its GameObject is active, because drawMoveNum and drawLevelNum
    /// turn off unused digit slots. The button and area clips always play, and the counter
    /// background uses its own Quart clip. Active is cleared straight away, even while the clips
    /// are still running.
    /// </summary>
    public void AnimateFadeOut()
    {
        StopCoroutine("DelayedAnimation_FadeIn");
        btn_menu.animation.Play("ANIM_GUIFadeOutHalf");
        btn_undo.animation.Play("ANIM_GUIFadeOutHalf");
        if (text_moves_number_1.active)
        {
            text_moves_number_1.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_moves_number_2.active)
        {
            text_moves_number_2.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_moves_number_3.active)
        {
            text_moves_number_3.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_moves_number_4.active)
        {
            text_moves_number_4.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_moves_number_5.active)
        {
            text_moves_number_5.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_moves.active)
        {
            text_moves.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (BG_movesCounter.active)
        {
            BG_movesCounter.animation.Play("ANIM_GUIFadeOutQuart");
        }
        text_area.animation.Play("ANIM_GUIFadeOutHalf");
        text_diffeculty.animation.Play("ANIM_GUIFadeOutHalf");
        if (text_level_number_1.active)
        {
            text_level_number_1.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_level_number_2.active)
        {
            text_level_number_2.animation.Play("ANIM_GUIFadeOutHalf");
        }
        if (text_level_number_3.active)
        {
            text_level_number_3.animation.Play("ANIM_GUIFadeOutHalf");
        }
        Active = false;
    }

    /// <summary>
    /// Sets alpha 0 on all overlay elements in one step with no animation and clears Active, so
    /// digits shown later stay hidden until a fade-in or ShowMovesNum.
    /// </summary>
    public void InstantFadeOut()
    {
        text_moves.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_4.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_moves_number_5.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        BG_movesCounter.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_area.animation.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_1.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_2.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_level_number_3.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        text_diffeculty.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        btn_menu.animation.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        btn_undo.animation.guiTexture.color = new Color(1f, 1f, 1f, 0f);
        Active = false;
    }

    /// <summary>
    /// Mirrors AnimateFadeOut with the fade-in clips and the same active checks. Active becomes
    /// true before the clips end; SetLabelActive skips any label whose animation is still playing,
    /// so it does not cut the fade short.
    /// </summary>
    public void AnimateFadeIn()
    {
        btn_menu.animation.Play("ANIM_GUIFadeInHalf");
        btn_undo.animation.Play("ANIM_GUIFadeInHalf");
        if (text_moves_number_1.active)
        {
            text_moves_number_1.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_moves_number_2.active)
        {
            text_moves_number_2.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_moves_number_3.active)
        {
            text_moves_number_3.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_moves_number_4.active)
        {
            text_moves_number_4.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_moves_number_5.active)
        {
            text_moves_number_5.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_moves.active)
        {
            text_moves.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (BG_movesCounter.active)
        {
            BG_movesCounter.animation.Play("ANIM_GUIFadeInQuart");
        }
        text_area.animation.Play("ANIM_GUIFadeInHalf");
        text_diffeculty.animation.Play("ANIM_GUIFadeInHalf");
        if (text_level_number_1.active)
        {
            text_level_number_1.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_level_number_2.active)
        {
            text_level_number_2.animation.Play("ANIM_GUIFadeInHalf");
        }
        if (text_level_number_3.active)
        {
            text_level_number_3.animation.Play("ANIM_GUIFadeInHalf");
        }
        Active = true;
    }

    /// <summary>
    /// Splits levelId into units, tens and hundreds with % 10 and / 10, then fills the slots that
    /// are needed. One digit goes in the centre slot text_level_number_1. Two digits use the left
    /// and right slots and hide the centre. Three digits use all three slots. For example, 7 shows
    /// one centred digit, 42 shows 4 left and 2 right, and 105 reaches the last branch because
    /// hundreds is 1, showing 1, 0 and 5.
    /// </summary>
    private void drawLevelNum()
    {
        TextureHolder textures = GameData.Instance.mainScript.GetTextureHolder();
        int number = GameData.Instance.levelId;
        GameObject rightDigit = text_level_number_3;
        GameObject centerDigit = text_level_number_1;
        GameObject leftDigit = text_level_number_2;

        int units = number % 10;
        number /= 10;
        int tens = number % 10;
        number /= 10;
        int hundreds = number % 10;

        if (tens == 0 && hundreds == 0)
        {
            centerDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            rightDigit.SetActive(false);
            centerDigit.SetActive(true);
            leftDigit.SetActive(false);
        }
        else if (hundreds == 0 && tens != 0)
        {
            rightDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            leftDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(tens);
            rightDigit.SetActive(true);
            centerDigit.SetActive(false);
            leftDigit.SetActive(true);
        }
        else
        {
            rightDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            centerDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(tens);
            leftDigit.GetComponent<GUITexture>().texture = textures.getNumberTexture(hundreds);
            rightDigit.SetActive(true);
            centerDigit.SetActive(true);
            leftDigit.SetActive(true);
        }
    }

    /// <summary>
    /// Uses the same digit split as drawLevelNum across five slots, so the number stays centred.
    /// One digit uses slot 3, two digits use slots 2 and 4, and three digits use slots 1, 3 and 5.
    /// For example, 9 moves lights slot 3, 23 lights 2 and 3 in slots 2 and 4, and 150 lights 1, 5
    /// and 0 in slots 1, 3 and 5. Every slot is passed through SetLabelActive, so slots left over
    /// from an earlier, longer number are hidden.
    /// </summary>
    private void drawMoveNum(bool init)
    {
        TextureHolder textures = GameData.Instance.mainScript.GetTextureHolder();
        int number = GameData.Instance.NumOfMoves;
        GameObject digit1 = text_moves_number_1;
        GameObject digit2 = text_moves_number_2;
        GameObject digit3 = text_moves_number_3;
        GameObject digit4 = text_moves_number_4;
        GameObject digit5 = text_moves_number_5;

        int units = number % 10;
        number /= 10;
        int tens = number % 10;
        number /= 10;
        int hundreds = number % 10;

        if (tens == 0 && hundreds == 0)
        {
            digit3.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            SetLabelActive(digit1, false);
            SetLabelActive(digit2, false);
            SetLabelActive(digit3, true);
            SetLabelActive(digit4, false);
            SetLabelActive(digit5, false);
        }
        else if (hundreds == 0 && tens != 0)
        {
            digit2.GetComponent<GUITexture>().texture = textures.getNumberTexture(tens);
            digit4.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            SetLabelActive(digit1, false);
            SetLabelActive(digit2, true);
            SetLabelActive(digit3, false);
            SetLabelActive(digit4, true);
            SetLabelActive(digit5, false);
        }
        else
        {
            digit1.GetComponent<GUITexture>().texture = textures.getNumberTexture(hundreds);
            digit3.GetComponent<GUITexture>().texture = textures.getNumberTexture(tens);
            digit5.GetComponent<GUITexture>().texture = textures.getNumberTexture(units);
            SetLabelActive(digit1, true);
            SetLabelActive(digit2, false);
            SetLabelActive(digit3, true);
            SetLabelActive(digit4, false);
            SetLabelActive(digit5, true);
        }
        // Records the move count that was just drawn.
        moveNumberDrawn = GameData.Instance.NumOfMoves;
    }

    /// <summary>
    /// Showing a label turns it on and, only while the overlay is Active and the label is not
    /// animating, sets its colour to grey at half alpha. Hiding a label stops its animation first,
    /// so a running fade cannot finish, and then leaves it transparent, ready for the next time it
    /// is shown. The return value is always true.
    /// </summary>
    private bool SetLabelActive(GameObject label, bool active)
    {
        if (active)
        {
            label.SetActive(true);
            if (!label.animation.isPlaying && Active)
            {
                label.GetComponent<GUITexture>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f, 0.5f);
            }
        }
        else
        {
            label.animation.Stop();
            label.SetActive(false);
            label.GetComponent<GUITexture>().color = new Color(0.5019608f, 0.5019608f, 0.5019608f, 0f);
        }
        return true;
    }

    /// <summary>
    /// Input runs before the redraw, so an undo takes effect in the move digits during the same
    /// frame.
    /// </summary>
    private void Update()
    {
        HandleUserTouchObject();
        drawMoveNum(false);
    }

    private void ButtonLight(GameObject button, bool status)
    {
    }

    /// <summary>
    /// Ignores all input while a GUI layer is open, while there is no input object, or while the
    /// game status is not play. A button counts as pressed only when both the position where the
    /// touch started and the position where it ended fall on that button. This way, dragging onto a
    /// button or off it does not trigger it.
    /// </summary>
    public void HandleUserTouchObject()
    {
        if (GameData.Instance.isGUILayerActive)
        {
            return;
        }
        if (GameData.Instance.input == null)
        {
            return;
        }
        if (GameData.Instance.GameStatus != Constants.GAME_STATUS_PLAY)
        {
            return;
        }
        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_menu, GameData.Instance.input.InputPosition) && mgUnityUtils.CheckGUIButtonClicked(btn_menu, GameData.Instance.input.InitialInputPosition))
            {
                // The overlay fades out before the pause menu opens so the two do not show on top
                // of each other.
                AnimateFadeOut();
                GameData.Instance.mainScript.ShowPauseMenu();
                ButtonLight(btn_menu, false);
                enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
            }
            else if (mgUnityUtils.CheckGUIButtonClicked(btn_undo, GameData.Instance.input.InputPosition) && mgUnityUtils.CheckGUIButtonClicked(btn_undo, GameData.Instance.input.InitialInputPosition))
            {
                // Animations are stopped before the history pop, and the pending Move is cleared
                // afterwards. If a score board object is present, it is destroyed and the status
                // is set back to play.
                GameData.Instance.Matrix.StopAllAnimations();
                GameData.Instance.MatrixHistory.Pop();
                GameData.Instance.Move.Clear();
                enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
                if (GameData.Instance.mainScript.goScoreBoardInstance != null)
                {
                    Destroy(GameData.Instance.mainScript.goScoreBoardInstance);
                    GameData.Instance.GameStatus = Constants.GAME_STATUS_PLAY;
                }
                ButtonLight(btn_undo, false);
            }
        }
    }
}
