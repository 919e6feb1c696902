/*
 * Game-scene camera built on BaseCamera. It caches actor prefabs by map character, registers
 * itself in GameData, and each frame reads input and raycasts touches so scripts such as goHelp
 * can check what was hit. The Escape key closes help, opens the pause menu, or steps back from an
 * end or pause menu to levels, from levels to packages and from packages to start. On the start
 * screen, Escape opens a quit dialog first and quits on a later press. The Menu key toggles the
 * pause menu during play.
 */
using UnityEngine;


public class Main :BaseCamera
	{
        #region - Actors -

        public GameObject prefabMenu;

        //ACTORS
        private GameObject prefabSquirrel;
        private GameObject prefabTree;
        private GameObject prefabAcorn;
        private GameObject prefabGoldenAcorn;
        private GameObject prefabSquirrelEvil;
        private GameObject prefabHog;
        private GameObject prefabBear;
        private GameObject prefabSwamp;
        private GameObject prefabTrap;
        private GameObject prefabWolf;
        private GameObject prefabAlligator;
        private GameObject prefabPorcupine;
        private GameObject prefabSnake;
        public GameObject prefabScoreBoard;


        /// <summary>
        /// Loads the prefab for a character from Resources/PrefabsActors on first request and
        /// caches it in its field; any other character returns null. Case matters: 'a' is the acorn
        /// and 'A' the golden acorn, and 's' loads PF_Mouse while 'S' loads PF_Squirrel.
        /// </summary>
        public GameObject GetPrefabActor(char unitType)
        {
            if(unitType == 'S')
            {
                if (this.prefabSquirrel == null)
                {
                    prefabSquirrel = (GameObject)Resources.Load("PrefabsActors/PF_Squirrel");
                }
                return prefabSquirrel;
            }

			if(unitType == 'a')
			{
				if (this.prefabAcorn == null)
				{
					prefabAcorn = (GameObject)Resources.Load("PrefabsActors/PF_Acorn");
				}
				return prefabAcorn;
			}

			//Golden Acorns
			if(unitType == 'A')
			{
				if (this.prefabGoldenAcorn == null)
				{
					prefabGoldenAcorn = (GameObject)Resources.Load("PrefabsActors/PF_AcornGold");
				}
				return prefabGoldenAcorn;
			}
            if (unitType == '^')
            {
                if (this.prefabTree == null)
                {
                    prefabTree = (GameObject)Resources.Load("PrefabsActors/PF_Tree");
                }
                return prefabTree;
            }

			if(unitType == 's')
            {
                if (this.prefabSquirrelEvil == null)
                {
                    prefabSquirrelEvil = (GameObject)Resources.Load("PrefabsActors/PF_Mouse");
                }
                return prefabSquirrelEvil;
            }

            if (unitType == 'H')
            {
                if (this.prefabHog == null)
                {
                    prefabHog = (GameObject)Resources.Load("PrefabsActors/PF_Hog");
                }
                return prefabHog;
            }
            if (unitType == 'B')
            {
                if (this.prefabBear == null)
                {
                    prefabBear = (GameObject)Resources.Load("PrefabsActors/PF_Bear");
                }
                return prefabBear;
            }

            if (unitType == 'G')
            {
                if (this.prefabAlligator == null)
                {
                    prefabAlligator = (GameObject)Resources.Load("PrefabsActors/PF_Crocodile");
                }
                return prefabAlligator;
            }

            if (unitType == 'M')
            {
                if (this.prefabSwamp == null)
                {
                    prefabSwamp = (GameObject)Resources.Load("PrefabsActors/PF_Swamp");
                }
                return prefabSwamp;
            }

            if (unitType == 'T')
            {
                if (this.prefabTrap == null)
                {
                    prefabTrap = (GameObject)Resources.Load("PrefabsActors/PF_Trap");
                }
                return prefabTrap;
            }

            if (unitType == 'W')
            {
                if (this.prefabWolf == null)
                {
                    prefabWolf = (GameObject)Resources.Load("PrefabsActors/PF_Wolf");
                }
                return prefabWolf;
            }

            if (unitType == 'P')
            {
                if (this.prefabPorcupine == null)
                {
                    prefabPorcupine = (GameObject)Resources.Load("PrefabsActors/PF_Porcupine");
                }
                return prefabPorcupine;
            }

            if (unitType == 'K')
            {
                if (this.prefabSnake == null)
                {
                    prefabSnake = (GameObject)Resources.Load("PrefabsActors/PF_Snake");
                }
                return prefabSnake;
            }


            return null;
        }
        #endregion

        // MAIN

        public goGameBoard gameBoardScript;

        // SOUND
        // Music
        public AudioClip audioBackground;
        public AudioClip audioLevelSolved;

        // track Level Fail and Win
        public GameObject goScoreBoardInstance = null;

        private GameObject quitDialogObject;

        /// <summary>
        /// Sets the same Instance that Awake set, publishes this script and its object in GameData,
        /// clears the quitting flag, creates the board surface and hides the tree root.
        /// </summary>
        private void Start()
        {
            // singleton instance in base class
			BaseCamera.Instance = this;
            GameData.Instance.mainScript = this;

            GameData.Instance.mainCameraObject = this.gameObject;

            GameData.Instance.isQuiting = false;

            preloadGame.Instance.InstantiateSurface();
            preloadGame.Instance.TreeRoot.SetActive(false);
        }

		void Update () {
			// Input is read once per frame into GameData, so every script handles the same sample.
			GameData.Instance.input = PxInputManager.GetInput();

            // Escape and Menu are handled first and clear the input, so no touch raycast is done
            // on that frame.
            if (Input.GetKeyDown(KeyCode.Escape)){
                this.HandleBackButtonClick();
                GameData.Instance.ClearInput();
                return;
            }
            else if (Input.GetKeyDown(KeyCode.Menu))
            {
                this.HandleMenuButtonClick();
                GameData.Instance.ClearInput();
                return;
            }


			bool wasTouchEvent = false;

            // Only touches that begin or end are raycast; on other frames the last stored result
            // stays in GameData.
            if (GameData.Instance.input != null && (GameData.Instance.input.InputTouchPhase == TouchPhase.Began ||
                GameData.Instance.input.InputTouchPhase == TouchPhase.Ended))
            {
                wasTouchEvent = true;
            }

			if (wasTouchEvent)
			{
                // The ray runs from the main camera through the touch point; both the hit flag and
                // the hit details are stored.
                Ray touchRay = Camera.main.ScreenPointToRay(GameData.Instance.input.InputPosition);
                RaycastHit touchObjectInfo;

                bool touchRayResult = Physics.Raycast(touchRay, out touchObjectInfo);
                GameData.Instance.inputRaycastResult = touchRayResult;
                GameData.Instance.inputRaycastHit = touchObjectInfo;
            }
        }

        private void HandleBackButtonClick()
        {
            // if we are in pause menu and we press back button, unpause and return to game
            if (BaseCamera.CurrentScreen == Constants.SCREEN_GAME)
            {
                //if help windows is displayed just hide it and return to game
                if (GameData.Instance.IsHelpDisplayed) {
                    // Closes help like its close button, but without approving the current window.
                    goHelp.Instance.Hide();
                    goHelp.Instance.Dispose();
                    if (Menu_inGameLogic.Instance != null){
						 Menu_inGameLogic.Instance.AnimateFadeIn();
					}
                    else
                    {
                        BaseCamera.GUIHolder.ShowInGameMenu();
                    }
                    return;
                }
                // The rating popup is removed by destroying its parent, and any open ad is closed
                // before the menus are checked.
                if (goRate.Instance != null)
                {
                    GameObject.Destroy(goRate.Instance.transform.parent.gameObject);
                }
                if (mgVelnovioAds.Instance != null)
                {
                    mgVelnovioAds.Instance.CloseAd();
                }

                GameObject obj_menu_inGame_Pause = PrefabResolutionLoader.GetCurrentByName("Menu_inGame_Pause");
                GameObject obj_menu_levelFailed = PrefabResolutionLoader.GetCurrentByName("Menu_levelFailed");
                GameObject obj_menu_levelComplete = PrefabResolutionLoader.GetCurrentByName("Menu_levelComplete");
                // With the pause, failed or complete menu open, back unfreezes, drops the fail or
                // complete menu and returns to the level list; otherwise it opens the pause menu.
                if (
                    (obj_menu_inGame_Pause != null) ||
                    (obj_menu_levelFailed != null) ||
                    (obj_menu_levelComplete != null)
                    )
                {
                    if (Menu_pauseLogic.Instance != null)
                    {
                        Menu_pauseLogic.Instance.UnFreeze();
                    }
                    if (Menu_inGameLogic.Instance)
                    {
                        Menu_inGameLogic.Instance.InstantFadeOut();
                    }
                    if(obj_menu_levelComplete!=null)
                    {
                        Destroy(obj_menu_levelComplete);
                        
                    }
                    if (obj_menu_levelFailed != null)
                    {
                        Destroy(obj_menu_levelFailed);
                    }


                    BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
                }
                else
                {
                    if (Menu_inGameLogic.Instance != null)
                    {
                        Menu_inGameLogic.Instance.AnimateFadeOut();
                    }
                    BaseCamera.GUIHolder.OpenPauseMenu();
                }


            }
            else if (BaseCamera.CurrentScreen == Constants.SCREEN_LEVEL)
            {
                BaseCamera.LoadScreen(Constants.SCREEN_PACKAGE);
            }
            else if (BaseCamera.CurrentScreen == Constants.SCREEN_PACKAGE)
            {
                BaseCamera.LoadScreen(Constants.SCREEN_START);
            }
            else
            {
                // The first press opens the quit dialog; a later press while the dialog exists
                // quits, and isQuiting keeps Quit from being called twice.
                if (this.quitDialogObject == null)
                {

                    GameObject preQuitDialog = (GameObject)Resources.Load("Quit/quitParent");
                    //the order of creation is controller because it's the equivalent of OnLoad
                    this.quitDialogObject = (GameObject)GameObject.Instantiate(preQuitDialog);
                    

                }
                else
                {
                    if (!GameData.Instance.isQuiting)
                    {
                        GameData.Instance.isQuiting = true;
                        Application.Quit();
                    }

                }
            }
        }

        /// <summary>
        /// Toggles the pause menu during play and does nothing on other screens.
        /// Menu_inGameLogic.Instance and, when closing, Menu_pauseLogic.Instance must be set.
        /// Closing removes the menu from PrefabResolutionLoader.Currents before destroying it.
        /// </summary>
        private void HandleMenuButtonClick()
        {
            if (BaseCamera.CurrentScreen == Constants.SCREEN_GAME)
            {
                GameObject obj_menu_inGame_Pause = PrefabResolutionLoader.GetCurrentByName("Menu_inGame_Pause");
                //if it's not open open it
                if (obj_menu_inGame_Pause == null)
                {
                    Menu_inGameLogic.Instance.AnimateFadeOut();
                    BaseCamera.GUIHolder.OpenPauseMenu();
                }
                else
                {
                    Menu_inGameLogic.Instance.AnimateFadeIn();
                    Menu_pauseLogic.Instance.UnFreeze();
                    PrefabResolutionLoader.Currents.Remove(obj_menu_inGame_Pause);
                    GameObject.Destroy(obj_menu_inGame_Pause);
                }

            }

        }
        #region - Material manager -

        public TextureHolder GetTextureHolder()
        {
            // Set only when BaseCamera's Awake created the texture holder.
            return BaseCamera.TextureHolder;
        }

        #endregion

        /// <summary>
        /// Opens the pause menu without fading the in-game menu, unlike the Escape and Menu keys.
        /// </summary>
        public void ShowPauseMenu(){

			BaseCamera.GUIHolder.OpenPauseMenu();
	    }

}
