using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
 * Gerencia o level corrente. (carrega as coisas na cena).
 * Obtém os eventos de touch.
 * */

public class preloadGame : ManagedMonoBehavior
{
    /// <summary>
    /// Compared against a squared distance, so the real touch radius is about 1.22 world units, the
    /// square root of 1.5.
    /// </summary>
    private const float MAX_TOUCH_DISTANCE = 1.5f; //Clique na peça mais próxima
    public GameObject prefabMenu;
    public GameObject prefabScoreBoard;
    public GameObject prefabTreeRoot;
    public bool displayingPopupOnStart = false;
    public goGameBoard gameBoardScript;
    public GameObject TreeRoot;
    public bool surfaceInitiated;
    private GameObject inGameMenu;
    GameObject board;
    public enSurface surface;
    public static preloadGame Instance;
    /// <summary>
    /// Objects created by InstantiateBoardObjects, destroyed and cleared in OnDisable. The reused
    /// acorn and the surface objects are not added.
    /// </summary>
    private List<GameObject> lstInstantiated = new List<GameObject>();

    /// <summary>
    /// Set in Start and read by the ShowTutorial coroutine after its delay.
    /// </summary>
    private int[] tutorialWindows;

    /// <summary>
    /// Recomputed on each touch that begins, and set to null when no movable object is close
    /// enough.
    /// </summary>
    public static enBoardObject TouchedObject;

    #region Overrides

    /// <summary>
    /// Instance is set before anything else. wasInitiated is read before base.OnEnable, and when it
    /// is true, Start is called directly so that a re-enabled scene rebuilds its level.
    /// </summary>
    public new void OnEnable()
    {
        Instance = this;

        bool wasInitiated = isDefInitiated;
        base.OnEnable();
        if(wasInitiated)
        {
            Start();
        }
    }

    public new void OnDisable()
    {
        base.OnDisable();
        // Cleanup runs only after an initialization, and undoes what Start built: micro
        // animations, resolution prefabs and board objects.
        if(isDefInitiated)
        {
            // clean up
            if(MicroAnimationsManager.Instance != null)
            {
                MicroAnimationsManager.Instance.End();
            }
            PrefabResolutionLoader.DestroyAll();

            for(var i = 0; i < lstInstantiated.Count; i++)
            {
                var o = lstInstantiated[i];
                // The null check skips objects that Unity has already destroyed.
                if(o != null)
                {
                    Destroy(o);
                }
            }
            // Cleared so that the next enable starts with an empty list.
            lstInstantiated.Clear();
        }
    }

    public void Start()
    {
        base.Start();
        
        GameData.Instance.ResetCamera();

        displayingPopupOnStart = false;

        // Looks up the saved score for this package and level. BestNumOfMoves gets its steps, or 0
        // when no score has been saved.
        var key = new dtPlayerScoreKey(
                GameData.Instance.packageId,
                GameData.Instance.levelId);
        if (GameData.Instance.PlayerScore.score.ContainsKey(key))
        {       
            GameData.Instance.BestNumOfMoves =
                GameData.Instance.PlayerScore.score[key].steps;
        }
        else
        {
            GameData.Instance.BestNumOfMoves = 0;
        }

        // Must come before InstantiateBoardObjects, which reads the Matrix that this call fills.
        GameData.Instance.GameLoader.LoadLevel(GameData.Instance.packageId,
                GameData.Instance.levelId);

        InstantiateBoardObjects();

        inGameMenu = null;

        enGameMusic.Instance.PlayAmbient();

        MicroAnimationsManager.Instance.Begin();

        mgBackgroundSounds.Instance.Begin();

        // At most one popup opens at start: the tutorial first, otherwise the rating prompt. The
        // in-game menu is shown only when neither opens.
        tutorialWindows = GameData.Instance.HelpAutoWindows.TryBuildTutorial();
        if(tutorialWindows != null && tutorialWindows.Length > 0)
        {
            // force tutorial on first always
            displayingPopupOnStart = true;
            // Raises the GUI layer flag while the popup is up.
            GameData.Instance.isGUILayerActive = true;

            goHelp.Instance.showBackground();
            // Starting the coroutine by name requires the string to match the method name.
            StartCoroutine("ShowTutorial");
        }
        else if(GameData.Instance.RateManager.RateCheck())
        {
            GameData.Instance.isGUILayerActive = true;

            displayingPopupOnStart = true;
        }
        
        if(!displayingPopupOnStart)
        {
            BaseCamera.GUIHolder.ShowInGameMenu();
        }
    }

    public IEnumerator ShowTutorial()
    {
        // Waits 0.7 s after the help background appears before the help windows are shown.
        yield return new WaitForSeconds(0.7f);
        enHelpSequence sequence = new enHelpSequence(0, tutorialWindows);
        goHelp.Instance.Show(sequence);
    }

    #endregion

    public void InstantiateBoardObjects()
    {
        // The board child is moved to the origin and initialized before any board object is linked
        // to it.
        board = mgUnityUtils.FindChild(gameObject, "PF_GameBoard");
        board.transform.position = new Vector3(0, 0, 0);
        gameBoardScript = board.GetComponent<goGameBoard>();

        gameBoardScript._Init();

        for (int i = 0; i < GameData.Instance.Matrix.BoardObjects.Length; i++)
        {
            for (int j = 0; j < GameData.Instance.Matrix.BoardObjects[i].Length; j++)
            {

                enBoardObject bo = GameData.Instance.Matrix.BoardObjects[i][j];

                // Cells of type 'A' reuse the existing PF_AcornGold child instead of creating a
                // new instance, and are linked to it both ways.
                if (bo.Type != 'A')
                {
                    var go = InstantiateBoardObject(i, j, bo);
                    if(go != null)
                    {
                        lstInstantiated.Add(go);
                    }
                }
                else
                {
                    var go = mgUnityUtils.FindChild(gameObject, "PF_AcornGold");
                    goBoardObject acorn_script = go.GetComponent<goBoardObject>();
                    acorn_script.boardObject = bo;
                    bo.scriptBoardObject = acorn_script;
                    acorn_script._Init();
                    acorn_script._InitTextureOffsets();
                }
            }
        }

        // Obstacles are only created for package 3, at their own stored row and column.
        if(GameData.Instance.packageId == 3)
        {
            for(var i = 0; i < GameData.Instance.Matrix.BoardObstacles.Count; i++)
            {
                var bo = GameData.Instance.Matrix.BoardObstacles[i];
                var go = InstantiateBoardObject(bo.PositionRow, bo.PositionCol, bo);
                if(go != null)
                {
                    lstInstantiated.Add(go);
                }
            }
        }

        // TreeRoot must already be assigned here, either in the inspector or by
        // InstantiateSurface.
        Instance.TreeRoot.SetActive(true);
    }

    /// <summary>
    /// Runs once, guarded by surfaceInitiated. It instantiates only the cells of surface 1 that lie
    /// outside the board window of ROWS by COLS starting at (idxBoardY, idxBoardX).
    /// </summary>
    public void InstantiateSurface()
    {
        if (!surfaceInitiated)
        {
            surfaceInitiated = true;
            TreeRoot = mgUnityUtils.FindChild(gameObject, "PF_TreeRoot");
            TreeRoot.transform.parent = gameObject.transform;
            repSurfaces surfaces = new repSurfaces();
            surface = surfaces.getSurface(1);
            for (int i = 0; i < surface.surfaceObjects.Length; i++)
            {
                for (int j = 0; j < surface.surfaceObjects[i].Length; j++)
                {
                    if (
                        (i < surface.idxBoardY)
                        || (i >= surface.idxBoardY + Constants.ROWS)
                        || (j < surface.idxBoardX)
                        || (j >= surface.idxBoardX + Constants.COLS)
                    )
                    {
                        // Positions are relative to the board window; with idxBoardY 2, surface
                        // row 0 becomes row -2. These objects are not added to lstInstantiated.
                        InstantiateBoardObject(i - surface.idxBoardY, j - surface.idxBoardX, surface.surfaceObjects[i][j]);
                        surface.surfaceObjects[i][j].PositionRow = i - surface.idxBoardY;
                        surface.surfaceObjects[i][j].PositionCol = j - surface.idxBoardX;
                    }
               }
            }
        }
    }

    /// <summary>
    /// Returns null for '-' cells. Trees ('^') go under TreeRoot and use i and j for their
    /// placement. Every other type goes under this object and is linked both ways with its board
    /// data.
    /// </summary>
    public GameObject InstantiateBoardObject(int i, int j, enBoardObject bo)
    {
        GameObject retval = null;

        if(bo.Type != '-')
        {
            retval = (GameObject)Instantiate(GameData.Instance.mainScript.GetPrefabActor(bo.Type));

            if(bo.Type == '^')
            {
                goTree script_tree = retval.GetComponent<goTree>();
                script_tree.InitObject(bo.TypeTextureOffset, i, j);
                retval.transform.parent = TreeRoot.transform;
            }
            else
            {
                retval.transform.parent = gameObject.transform;
                goBoardObject boardObjectScript = retval.GetComponent<goBoardObject>();
                boardObjectScript.boardObject = bo;
                bo.scriptBoardObject = boardObjectScript;
            }
        }

        return retval;
    }

    public void ShowScoreBoard()
    {
        // Starts the board's level-complete animation.
        gameBoardScript.StartLevelCompleteAnimation();
    }

    /// <summary>
    /// Opens the win or lose menu according to GameStatus. Any other status opens nothing.
    /// </summary>
    public void StartScoreBoard()
    {
        if(GameData.Instance.GameStatus == Constants.GAME_STATUS_WIN)
        {
            BaseCamera.GUIHolder.OpenLevelCompleteMenu();
        }
        else if(GameData.Instance.GameStatus == Constants.GAME_STATUS_LOST)
        {
            BaseCamera.GUIHolder.OpenLevelFailedMenu();
        }
    }

    void calcTouchedObject()
    {
        if(GameData.Instance.input.InputTouchPhase != TouchPhase.Began)
        {
            return;
        }

        // Tracks the closest qualifying object, and starts at float.MaxValue so that any in-range
        // distance replaces it.
        float mindist = float.MaxValue;
        enBoardObject found = null;

        Vector3 mousePos = Camera.main.ScreenToWorldPoint(
                GameData.Instance.input.InputPosition);

        for (int i = 0; i < GameData.Instance.Matrix.SortedBoardObjects.Count;
                i++)
        {
            enBoardObject bObj = GameData.Instance.Matrix.SortedBoardObjects[i];
            // Only movable objects with interactions left can be touched.
            if(bObj.isMovable && (bObj.RemainingInteractions > 0))
            {
                // The box collider's center is added to the object's position, and z is dropped
                // for a 2D comparison.
                var c = ((BoxCollider)bObj.scriptBoardObject.gameObject.collider).center;
                var t = bObj.scriptBoardObject.gameObject.transform.position;

                var colPos = new Vector3(
                        t.x + c.x,
                        t.y + c.y,
                        0);

                // Squared distance: an offset of (1, 0.5) gives 1.25 and qualifies, while (1.2,
                // 0.3) gives 1.53 and is rejected.
                float dist = Mathf.Pow(mousePos.x - colPos.x, 2) +
                        Mathf.Pow(mousePos.y - colPos.y, 2);

                if(GameData.Instance.input.InputTouchPhase == TouchPhase.Began
                        && dist < mindist
                        && (dist < MAX_TOUCH_DISTANCE))
                {
                    mindist = dist;
                    found = bObj;
                }
            }
        }

        TouchedObject = found;
    }

    void Update()
    {        
        if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
        {
            calcTouchedObject();
        }

        if(BaseCamera.CurrentScreen == Constants.SCREEN_GAME)
        {
            if(GameData.Instance.GameStatus == Constants.GAME_STATUS_WIN
                    || GameData.Instance.GameStatus == Constants.GAME_STATUS_LOST)
            {
                // flagAnimateLevelEnd is set in CheckGameEndAnimations, so the end-of-level
                // handling runs only once.
                if (!GameData.Instance.flagAnimateLevelEnd)
                {
                    // Waits until no matrix animation and no world animation is still running.
                    if(!GameData.Instance.Matrix.checkActiveAnimations()
                            && GameData.Instance.AnimationsManager.WorldAnimations.Count == 0)
                    {
                        CheckGameEndAnimations();
                    }
                }
            }
        }
    }

    public void CheckGameEndAnimations()
    {
        if(GameData.Instance.GameStatus == Constants.GAME_STATUS_WIN)
        {
            // On a win, the dialog coroutine starts, the flag is set, background sounds and music
            // stop, and the win is logged with the move count.
            StartCoroutine("ShowWinDialog");
            GameData.Instance.flagAnimateLevelEnd = true;

            if(mgBackgroundSounds.Instance != null)
            {
                mgBackgroundSounds.Instance.End();
            }

            enGameMusic.Instance.StopSound();

            // analytics Game Won
            mgAnalytics.LogEvent("game", 
                                 "win",
                                 "level",
                                 "P" + GameData.Instance.packageId + "L" + GameData.Instance.levelId,
                                 GameData.Instance.NumOfMoves);
        }
        else if(GameData.Instance.GameStatus == Constants.GAME_STATUS_LOST)
        {
            // A loss plays the lose sound through the SFX player at volume 0.45 before the dialog.
            MainSound.Instance.GetGameSFX().PlaySound(
                    mgCharacterSounds.EndingMusicLose.name, 0, .45f, 0);
            StartCoroutine("ShowLostDialog");
            GameData.Instance.flagAnimateLevelEnd = true;

            if(mgBackgroundSounds.Instance != null)
            {
                mgBackgroundSounds.Instance.End();
            }

            enGameMusic.Instance.StopSound();

            // analytics Game Lost
            mgAnalytics.LogEvent("game", 
                                 "lost",
                                 "level",
                                 "P" + GameData.Instance.packageId + "L" + GameData.Instance.levelId,
                                 GameData.Instance.NumOfMoves);
        }
    }

    public IEnumerator ShowWinDialog()
    {
        // Fades the in-game menu and waits 0.15 s before saving the step count.
        Menu_inGameLogic.Instance.AnimateFadeOut();        
        yield return new WaitForSeconds(0.15f);
        GameData.Instance.DatabaseManager.SaveLevelSteps(
                GameData.Instance.packageId,
                GameData.Instance.levelId,
                GameData.Instance.NumOfMoves);
        
        if (!GameData.Instance.islt)
        {
            dtPackageScore package_score = GameData.Instance.PlayerScore.GetPackage(
                    GameData.Instance.packageId);

            // Thresholds are indexed by packageId - 1. Pages start at 1, so page 0 is never
            // considered here. A locked page opens when completeLevelCount equals its threshold
            // exactly; with thresholds [0, 10, 20] and 10 completed levels, page 1 opens. The last
            // match wins.
            var levels_unlock_definitions = Constants.LEVELS_PAGES_OPEN_LOCKS[GameData.Instance.packageId - 1];
            var unlockPageId = -1;
            for (var i = 1; i < Constants.LEVELS_PAGES_DEFAULT_LOCK_STATUS[0].Length; i++)
            {
                if (!GameData.Instance.islt &&
                    (package_score.PageLockStatus[i] == Constants.PAGE_STATUS_LOCKED &&
                     package_score.completeLevelCount == levels_unlock_definitions[i]))
                {
                    unlockPageId = i;
                }
            }
                        
            // When a page opens, the package unlock check is skipped for this win.
            if (unlockPageId > -1)
            {
                package_score.UpdatePageLockStatus(unlockPageId, Constants.PAGE_STATUS_OPENED);
            }
            else
            {
                // For i from 1 to NUM_OF_PACKAGES - 1, package i + 1 opens its first page once
                // total stars reach NUM_OF_STARS_TO_OPEN_NEXT_PACKAGE[i], if that package is still
                // locked.
                for (var i = 1; i < Constants.NUM_OF_PACKAGES; i++)
                {
                    var current_packageId = i;
                    var next_packageId = current_packageId + 1;                    
                    var num_to_unlock_next_package = Constants.NUM_OF_STARS_TO_OPEN_NEXT_PACKAGE[next_packageId - 1];
                    if (GameData.Instance.SummarizedScore.totalStarsEarned >= 
                        num_to_unlock_next_package)
                    {
                        var next_package_score = GameData.Instance.PlayerScore.GetPackage(next_packageId);
                        if (next_package_score.GetPackageStatus() == Constants.PAGE_STATUS_LOCKED)
                        {
                            next_package_score.UpdatePageLockStatus(0, Constants.PAGE_STATUS_OPENED); //Open level page
                        }
                    }
                }
            }
        }

        // The score board is reached on every win, whether or not anything was unlocked.
        Instance.ShowScoreBoard();
    }

    public IEnumerator ShowLostDialog()
    {
        Menu_inGameLogic.Instance.AnimateFadeOut();
        yield return new WaitForSeconds(0.15f);        
        // A loss skips saving and unlocking, and goes straight to the score board after the fade.
        Instance.ShowScoreBoard();
    }
}
