/*
 * Runs the level-complete window. Start looks up child GUI textures by name, gets the star count
 * from the database, and fills three-digit displays for the best, current and minimum move counts
 * and for the level number. It then reveals up to three acorn icons through a coroutine. Update
 * polls touches, but input is ignored while animationWaiting is set or any acorn animation is
 * playing. A button lights on touch begin and acts on touch end, loading the next level, the game
 * again, or the level menu. OnDisable clears the GUI-layer flag that Start sets.
 */
using UnityEngine;
using System.Collections;


public class Menu_levelCompleteLogic : MonoBehaviour {

    /// <summary>
    /// Seconds the AnimateAcorns coroutine waits before the first acorn appears; touches are
    /// blocked for this whole time.
    /// </summary>
    private const float DELAY_FROM_WINDOW_LOAD = 1.2f;
    /// <summary>
    /// Gap between acorns: with three stars the acorns start at 1.2 s, 1.35 s and 1.5 s after the
    /// coroutine begins.
    /// </summary>
    private const float DELAY_BETWEEN_ACORNS = 0.15f;

    GameObject btn_levelMenu;
    GameObject btn_next;
    GameObject btn_tryAgain;
    /// <summary>
    /// Each number uses three digit slots: _1 takes the hundreds, _2 the tens and _3 the units,
    /// filled from the right by the draw methods.
    /// </summary>
    GameObject text_bestComplete_number_1;
    GameObject text_bestComplete_number_2;
    GameObject text_bestComplete_number_3;
    GameObject text_minimumComplete_number_1;
    GameObject text_minimumComplete_number_2;
    GameObject text_minimumComplete_number_3;
    GameObject text_movesComplete_number_1;
    GameObject text_movesComplete_number_2;
    GameObject text_movesComplete_number_3;
    GameObject text_diffeculty;
    GameObject text_level_number_1;
    GameObject text_level_number_2;
    GameObject text_level_number_3;

    GameObject blackStrip;
    GameObject Improved_result;
    
    /// <summary>
    /// Sizes the three parallel arrays below; AnimateAcorns uses indices 0 to 2 directly, so
    /// changing this constant alone does not change how many acorns it reveals.
    /// </summary>
    public const int NUM_OF_STARS = 3;

    /// <summary>
    /// Star count from CalcLevelStars; AnimateAcorns reveals one acorn per star and picks the
    /// ending sound from it.
    /// </summary>
    int stars;
    GameObject[] starObject;
    /// <summary>
    /// Original pixelInset of each acorn, indexed like starObject; this is the base rect that
    /// UpdatePositionAndScale scales from.
    /// </summary>
    Rect[] pixelInsents;
    /// <summary>
    /// Per-acorn enStarAnimationPack component; its x field is the scale factor used by
    /// UpdatePositionAndScale.
    /// </summary>
    enStarAnimationPack[] animationPacks;
    /// <summary>
    /// True from Start until the entry delay in AnimateAcorns ends; while true,
    /// HandleUserTouchObject returns at once.
    /// </summary>
    bool animationWaiting = false;

    void Start() {
        // Initialize collections
        animationWaiting = true; 
        starObject = new GameObject[NUM_OF_STARS];
        pixelInsents = new Rect[NUM_OF_STARS];
        animationPacks = new enStarAnimationPack[NUM_OF_STARS];
        
        // The result depends on package, level and the moves used in this play.
        stars = GameData.Instance.DatabaseManager.CalcLevelStars(GameData.Instance.packageId, GameData.Instance.levelId, GameData.Instance.NumOfMoves);
        
        Improved_result = mgUnityUtils.FindChild(gameObject, "Improved_result");
        Color imp_color = Improved_result.guiTexture.color;
        // Keeps the stamp's RGB but sets alpha to 0, so it starts invisible; its stamp animation
        // is played only when isImprovedScore is set.
        Improved_result.guiTexture.color = new Color(imp_color.r, imp_color.g, imp_color.b, 0.0f);
        if (GameData.Instance.isImprovedScore) {
            Improved_result.animation.Play("ANM_rotate_stamp");
        }
        
		btn_levelMenu                   = mgUnityUtils.FindChild(gameObject, "btn_levelMenu");
        btn_next                        = mgUnityUtils.FindChild(gameObject, "btn_nextLevel");
        btn_tryAgain                    = mgUnityUtils.FindChild(gameObject, "btn_restart");
        blackStrip                      = mgUnityUtils.FindChild(gameObject, "blackStrip");
        
        // Mid grey (0x80/255, about 0.502) with alpha 0, so the strip starts fully transparent.
        blackStrip.guiTexture.color = new Color(0x80 / 255f, 0x80 / 255f, 0x80 / 255f, 0);
        
        text_bestComplete_number_1      = mgUnityUtils.FindChild(gameObject, "text_bestComplete_number_1");
        text_bestComplete_number_2      = mgUnityUtils.FindChild(gameObject, "text_bestComplete_number_2");
        text_bestComplete_number_3      = mgUnityUtils.FindChild(gameObject, "text_bestComplete_number_3");
        text_minimumComplete_number_1   = mgUnityUtils.FindChild(gameObject, "text_minimumComplete_number_1");
        text_minimumComplete_number_2   = mgUnityUtils.FindChild(gameObject, "text_minimumComplete_number_2");
        text_minimumComplete_number_3   = mgUnityUtils.FindChild(gameObject, "text_minimumComplete_number_3");
        text_movesComplete_number_1     = mgUnityUtils.FindChild(gameObject, "text_movesComplete_number_1");
        text_movesComplete_number_2     = mgUnityUtils.FindChild(gameObject, "text_movesComplete_number_2");
        text_movesComplete_number_3     = mgUnityUtils.FindChild(gameObject, "text_movesComplete_number_3");
        text_diffeculty                 = mgUnityUtils.FindChild(gameObject, "text_diffeculty");
        text_level_number_1             = mgUnityUtils.FindChild(gameObject, "text_level_number_1");
        text_level_number_2             = mgUnityUtils.FindChild(gameObject, "text_level_number_2");
        text_level_number_3             = mgUnityUtils.FindChild(gameObject, "text_level_number_3");

        // evaluate page type, easy/difficult
        // Difficulty is 0 for easy, 1 for complex
        int pageId = Constants.GetPageIdByLevelId(GameData.Instance.packageId, GameData.Instance.levelId);
        // Page 0 shows the easy label; any other page index shows the hard label.
        if (pageId == 0) {
            text_diffeculty.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("eng_easy");
        } else {
            text_diffeculty.GetComponent<GUITexture>().texture = BaseCamera.TextureHolderMultilang.getTexture("eng_hard");
        }

        // drawBestComplete also writes the new best back into GameData.Instance.BestNumOfMoves
        // before showing it.
        drawBestComplete();
        drawMoves();
        drawMinimum();
        drawLevelNum();

        // show only win menu
        BaseCamera.GUIHolder.CloseOtherGUIElements(gameObject);
        // Stays true until OnDisable resets it when this window is disabled or destroyed.
        GameData.Instance.isGUILayerActive = true; // activate GUI layer
        
        // play squirrel animation
        GameObject squirrel = mgUnityUtils.FindChild(gameObject, "Squirrel_happy");
        squirrel.GetComponent<TextureAnimation>().StartAnimateFrames();

        // start acorn animations
        this.StartAcornAnimations();    
    }
    
    /// <summary>
    /// Finds icon_acorn_1_win to icon_acorn_3_win, caches each one's animation pack and original
    /// inset, and deactivates each so none shows before the coroutine. It must run before
    /// AnimateAcorns and before CheckActiveAnimations can see any acorn, since it fills starObject.
    /// </summary>
    public void StartAcornAnimations() {        
        for( int starIndex = 0; starIndex < NUM_OF_STARS; ++starIndex ) {
            // Initialize variables
            starObject[starIndex] = mgUnityUtils.FindChild(gameObject, "icon_acorn_" + (starIndex + 1).ToString() + "_win");
            animationPacks[starIndex] = starObject[starIndex].GetComponent<enStarAnimationPack>();
            
            // Save original position and hide
            pixelInsents[starIndex] = starObject[starIndex].guiTexture.pixelInset;
            starObject[starIndex].SetActive(false);
        }
        
        // start the cool animation
        StartCoroutine("AnimateAcorns");
    }
    
    /// <summary>
    /// Reveals acorns in reverse index order: the first star shows starObject[2], the second
    /// starObject[1], the third starObject[0]. For example, with stars = 2 it plays EndingAcorns2,
    /// shows icon 3 at 1.2 s, icon 2 at 1.35 s, and shows nothing at 1.5 s.
    /// </summary>
    public IEnumerator AnimateAcorns() {
        // start animation after a delay from window load time
        yield return new WaitForSeconds(DELAY_FROM_WINDOW_LOAD);
        // Input is unblocked here; from now on only playing acorn animations hold it back.
        animationWaiting = false;
        
        // play music according to the stars achieved
        if (stars == 1) {
            MainSound.Instance.GetGameSFX().PlaySound( mgCharacterSounds.EndingAcorns1 );
        } else if (stars == 2) {
            MainSound.Instance.GetGameSFX().PlaySound( mgCharacterSounds.EndingAcorns2 );
        } else {
            MainSound.Instance.GetGameSFX().PlaySound( mgCharacterSounds.EndingAcorns3 );
        }
        
        // animate each acorn according to the value of 'stars'
        if (stars >= 1) {
            starObject[2].SetActive(true);
            starObject[2].animation.Play("ANM_test_aCorn_achieved");
        }
        
        yield return new WaitForSeconds(DELAY_BETWEEN_ACORNS);
        if (stars >= 2) {
            starObject[1].SetActive(true);
            starObject[1].animation.Play("ANM_test_aCorn_achieved");
        }
        
        yield return new WaitForSeconds(DELAY_BETWEEN_ACORNS);
        if (stars >= 3) {
            starObject[0].SetActive(true);
            starObject[0].animation.Play("ANM_test_aCorn_achieved");
        }
    }
    
    void OnDisable() {
        // Pairs with the flag set in Start, so destroying or disabling the window hands input back
        // to the game layer.
        GameData.Instance.isGUILayerActive = false; // deactivate GUI layer
    }

    void Update() {
        HandleUserTouchObject();
    }
    
    /// <summary>
    /// Scales the saved inset by animationPack.x and shifts x and y back by the growth, so the
    /// right edge (x + width) and y + height stay fixed while the icon grows toward lower x and y.
    /// Example: inset (100, 50, 40, 40) with x = 1.5 gives width and height 60 and position (80,
    /// 30); the right edge stays at 140 and y + height at 90.
    /// </summary>
    public void UpdatePositionAndScale(GameObject starObject, enStarAnimationPack animationPack, Rect pixelInsent) {
        float newWidth  = pixelInsent.width  * animationPack.x;
        float newHeight = pixelInsent.height * animationPack.x;
        float newX = pixelInsent.x - (newWidth  - pixelInsent.width);
        float newY = pixelInsent.y - (newHeight - pixelInsent.height);
        
        // update position
        starObject.guiTexture.pixelInset = new Rect(newX, newY, newWidth, newHeight);
    }

    /// <summary>
    /// A stored best of 0 is taken as no previous best, so the current moves become the best;
    /// otherwise the smaller of the two is kept.
    /// </summary>
    void drawBestComplete() {
        TextureHolder textureHolder = GameData.Instance.mainScript.GetTextureHolder();
        
        // new best score?
        if (GameData.Instance.BestNumOfMoves == 0) {
            GameData.Instance.BestNumOfMoves = GameData.Instance.NumOfMoves;
        } else {
            GameData.Instance.BestNumOfMoves = Mathf.Min(GameData.Instance.NumOfMoves, GameData.Instance.BestNumOfMoves);
        }
        
        // Digits are split by repeated % 10 and / 10. Example: 17 puts 7 in slot 3, 1 in slot 2
        // and 0 in slot 1; values above 999 show only their last three digits.
        int x = GameData.Instance.BestNumOfMoves;
        text_bestComplete_number_3.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_bestComplete_number_2.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_bestComplete_number_1.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
    }
    
    void drawLevelNum() {
        TextureHolder textureHolder = GameData.Instance.mainScript.GetTextureHolder();
        
        // All three level digits start fully transparent; the branches below make only the slots
        // in use visible at half alpha.
        text_level_number_1.guiTexture.color = new Color(1,1,1,0);
        text_level_number_2.guiTexture.color = new Color(1,1,1,0);
        text_level_number_3.guiTexture.color = new Color(1,1,1,0);
        
        int pageId = Constants.GetPageIdByLevelId(GameData.Instance.packageId, GameData.Instance.levelId);
            
        // check which level we have in game to display level number
        int levelId = GameData.Instance.levelId;
        // LEVELS_PAGES is indexed with packageId - 1, so package 1 reads row 0.
        int levelIdMax = Constants.LEVELS_PAGES[GameData.Instance.packageId - 1][pageId];
        int tempLevelNum = levelId;
			
        // A one-digit level uses slot 1 only. Levels 10 to 98 use slot 3 for units and slot 2 for
        // tens. For levelId 99 or more, neither branch runs, so all three slots stay transparent.
        if (tempLevelNum < 10) {
            text_level_number_1.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
            text_level_number_1.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(tempLevelNum % 10);
            tempLevelNum /= 10;
        } else if (tempLevelNum < 99) {
            text_level_number_3.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
            text_level_number_3.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(tempLevelNum % 10);
            tempLevelNum /= 10;
            text_level_number_2.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
            text_level_number_2.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(tempLevelNum % 10);
            tempLevelNum /= 10;
        }
    }
    
    /// <summary>
    /// Shows scoreDef[0] of the current matrix with the same three-digit split as the other
    /// counters.
    /// </summary>
    void drawMinimum() {
        TextureHolder textureHolder = GameData.Instance.mainScript.GetTextureHolder();
        int x = GameData.Instance.Matrix.scoreDef[0];
        text_minimumComplete_number_3.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_minimumComplete_number_2.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_minimumComplete_number_1.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
    }
    
    /// <summary>
    /// Shows the moves used in this play, split into three digits the same way.
    /// </summary>
    void drawMoves() {
        TextureHolder textureHolder = GameData.Instance.mainScript.GetTextureHolder();
        int x = GameData.Instance.NumOfMoves;
        text_movesComplete_number_3.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_movesComplete_number_2.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
        x /= 10;
        text_movesComplete_number_1.GetComponent<GUITexture>().texture = textureHolder.getNumberTexture(x % 10);
    }
        
    /// <summary>
    /// true tints the button (0x80, 0xc4, 0xc4) at alpha 0x80; false returns it to mid grey at the
    /// same alpha.
    /// </summary>
    void ButtonLight(GameObject button, bool status) {
        if (status == true) {
            button.GetComponent<GUITexture>().color = new Color(0x80 / 255f, 0xc4 / 255f, 0xc4 / 255f, 0x80 / 255f);
        } else {
            button.GetComponent<GUITexture>().color = new Color(0x80 / 255f, 0x80 / 255f, 0x80 / 255f, 0x80 / 255f);
        }
    }
    
    /// <summary>
    /// Returns true if any acorn slot is filled and its animation is playing. The null checks make
    /// it return false for slots that StartAcornAnimations has not filled yet.
    /// </summary>
    public bool CheckActiveAnimations() {
        if( starObject[0] != null && starObject[0].animation.isPlaying == true ) {
            return true;
        } else if( starObject[1] != null && starObject[1].animation.isPlaying == true ) {
            return true;
        } else if( starObject[2] != null && starObject[2].animation.isPlaying == true ) {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// On touch begin, only the first button under the touch is lit, checked in the order next, try
    /// again, level menu. On touch end over a button, that button's action runs. A release anywhere
    /// else clears all three highlights.
    /// </summary>
    public void HandleUserTouchObject() {
        if (GameData.Instance.input == null) {
            return;
        }

        // return if animation is playing
        if( animationWaiting == true || CheckActiveAnimations() == true ) {
            return;
        }
        
        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began) {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_next, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_next, true);
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_tryAgain, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_tryAgain, true);
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_levelMenu, GameData.Instance.input.InputPosition)){
                ButtonLight(btn_levelMenu, true);
            }
        }
        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Ended) {
			if (mgUnityUtils.CheckGUIButtonClicked(btn_next, GameData.Instance.input.InputPosition)){
				dtPackageScore curScorePack = GameData.Instance.PlayerScore.GetPackage(GameData.Instance.packageId);
                dtPackageScore nextScorePack = null;
                
				// The click sound plays before any screen load is requested.
				enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
	            
                // get next score package
                if (GameData.Instance.packageId < Constants.NUM_OF_PACKAGES) {
                    nextScorePack = GameData.Instance.PlayerScore.GetPackage(GameData.Instance.packageId + 1);	
                }
				
                // When the current package has a level-menu animation pending, Next goes to the
                // level screen instead of the next level.
                if (curScorePack.IsWaitingAnimationLevelMenu()) {
                    BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
                }
                else
                { 
                    int maxNumberOfLevels = 0;
                    // islt picks the per-package count from GetLiteLevels; otherwise the full
                    // count is used. Both are indexed with packageId - 1.
                    if (GameData.Instance.islt)
                        maxNumberOfLevels = Constants.GetLiteLevels()[GameData.Instance.packageId - 1];
                    else
                        maxNumberOfLevels = Constants.NUM_OF_LEVELS_IN_PACKAGE[GameData.Instance.packageId - 1];
                    
                    // In lite mode the level advances whenever it is below the maximum, with no
                    // page check, and screen 3 loads. Otherwise the next level's page must be
                    // opened. Example: with a maximum of 20 and levelId 20, Next goes to the level
                    // screen.
                    if (GameData.Instance.islt && GameData.Instance.levelId < maxNumberOfLevels)
					{	GameData.Instance.levelId += 1;
						BaseCamera.LoadScreen(3);					
					}
					else if (GameData.Instance.levelId < maxNumberOfLevels && curScorePack.getPageStatusByLevelId(GameData.Instance.packageId, GameData.Instance.levelId + 1) == Constants.PAGE_STATUS_OPENED)
					{	GameData.Instance.levelId += 1;
						BaseCamera.LoadScreen(Constants.SCREEN_GAME);
					} else {
						BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
					}
                }
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_tryAgain, GameData.Instance.input.InputPosition)){
                // Retry keeps levelId unchanged, so the same level reloads.
                BaseCamera.LoadScreen(Constants.SCREEN_GAME);
				enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
            } else if (mgUnityUtils.CheckGUIButtonClicked(btn_levelMenu, GameData.Instance.input.InputPosition)){
                BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
				enGameSFX.Instance.PlaySound( mgCharacterSounds.Effects_PressButton.name );
			}else {
                ButtonLight(btn_next, false);
                ButtonLight(btn_tryAgain, false);
                ButtonLight(btn_levelMenu, false);
            }
        }
    }
}
