/*
 * Starts the game scene and switches between the start, package, level and game screens. Awake
 * loads the saved state and score, then finds or creates the shared holders (material manager,
 * GUI, texture, multilingual texture). It also caches the screen objects it finds by name and
 * shows the start screen on the first load. A switch takes two steps: LoadScreen records
 * NextScreen and, if a screen is already showing, runs the black fade; LoadScreenEnd then
 * activates only the target's object and sets CurrentScreen. The screen indices are static, so
 * they keep their values when a scene loads again.
 */
using UnityEngine;

public class BaseCamera : MonoBehaviour {

    public GameObject PF_GUIHolder;
    public GameObject PF_GUITextureHolder;
    public GameObject PF_GUITextureHolderMultiLang;
    public static GameObject GUIHolderBaseObject;
    public static GUIHolder GUIHolder;
    public static GameObject GUITextureHolderBaseObject;
    public static TextureHolder TextureHolder;
	public static GameObject GUITextureHolderMultilangBaseObject;
	public static TextureHolderMultilang TextureHolderMultilang;

    /// <summary>
    /// -1 means no screen has loaded yet; Awake and LoadScreen check for it.
    /// </summary>
    public static int PreviousScreen = -1;
    public static int CurrentScreen = -1;
    public static int NextScreen = -1;




    //externals loaded depends of device resolution (phone)
    private static GameObject preloadedLevelMenu;
    /// <summary>
    /// Each of these fields is searched by name only while it is null, so an object already found
    /// is reused on later Awake calls.
    /// </summary>
    private static GameObject preloadedPackageMenu;
    private static GameObject preloadedStartMenu;
    private static GameObject preloadedGame;

    private static preloadGame preloadedGameScript;

    public static enGameSFX sfx;
    /// <summary>
    /// One level file per package, filled on demand by GetLevelsAsset at packageId - 1; the
    /// initializer gives four slots.
    /// </summary>
    public TextAsset[] LevelsAssets = new TextAsset[4];
    public static GameObject goBlack;

    public static BaseCamera Instance;

    #region - Awake GUI holder -

    private void Awake()
    {
        BaseCamera.Instance = this;
        // Caps rendering at 45 frames per second.
        Application.targetFrameRate = 45;

        // Saved state and score load before any holder or screen is set up.
        GameData.Instance.DatabaseManager.LoadState();
        GameData.Instance.DatabaseManager.LoadPlayerScore();

        //  Initializing MAterials Manager
        if (GameObject.Find("MaterialManager") == null)
        {
		    // The HD material manager is created only for TextureType 3 when no object named
		    // MaterialManager exists; other texture types create none here.
		    if (GameData.Instance.TextureType == 3)
		    {
			    GameObject goResourceMatManager = (GameObject)Resources.Load("GUI/PF_MaterialManagerHD");
                //the order of creation is controller because it's the equivalent of OnLoad
                GameObject instance = (GameObject)GameObject.Instantiate(goResourceMatManager);
                // Renaming the clone lets the Find above detect it on the next Awake instead of
                // making a copy; the holders below follow the same pattern.
                instance.name= "MaterialManager";

			    PxLogger.Log("material manager -> hd");
		    }
        }
        

        //  Initializing GUIHolder
        BaseCamera.GUIHolderBaseObject = GameObject.Find("GUIHolder");
        if (BaseCamera.GUIHolderBaseObject == null)
        {
            //the order of creation is controller because it's the equivalent of OnLoad
            BaseCamera.GUIHolderBaseObject = (GameObject)GameObject.Instantiate(this.PF_GUIHolder);
            BaseCamera.GUIHolderBaseObject.name = "GUIHolder";
            // The component is fetched only when this Awake created the holder; if one was found
            // by name, the static field keeps its earlier value.
            BaseCamera.GUIHolder = BaseCamera.GUIHolderBaseObject.GetComponent<GUIHolder>();
        }
        


        //  Initializing Texture Holder
        BaseCamera.GUITextureHolderBaseObject = GameObject.Find("GUITextureHolder");
        if (BaseCamera.GUITextureHolderBaseObject == null)
        {
            //the order of creation is controller because it's the equivalent of OnLoad
            BaseCamera.GUITextureHolderBaseObject = (GameObject)GameObject.Instantiate(this.PF_GUITextureHolder);
            BaseCamera.GUITextureHolderBaseObject.name = "GUITextureHolder";
            BaseCamera.TextureHolder = BaseCamera.GUITextureHolderBaseObject.GetComponent<TextureHolder>();
        }
        
        //	Texture Holder Multilang
		BaseCamera.GUITextureHolderMultilangBaseObject = GameObject.Find("GUITextureHolderMultilang");
		if (BaseCamera.GUITextureHolderMultilangBaseObject == null){
			BaseCamera.GUITextureHolderMultilangBaseObject = (GameObject)GameObject.Instantiate(this.PF_GUITextureHolderMultiLang);
			BaseCamera.GUITextureHolderMultilangBaseObject.name = "GUITextureHolderMultilang";
		     BaseCamera.TextureHolderMultilang = BaseCamera.GUITextureHolderMultilangBaseObject.GetComponent<TextureHolderMultilang>();
		}
        


        //  Setting Instance for externals loaded depends of device resolution (phone)
        if (BaseCamera.preloadedLevelMenu == null)
        {
            //level options
            BaseCamera.preloadedLevelMenu = GameObject.Find("ObjLevelMenu");
        }
        if (BaseCamera.preloadedPackageMenu == null)
        {
            //package options
            BaseCamera.preloadedPackageMenu = GameObject.Find("ObjPackageMenu");
        }
        if (BaseCamera.preloadedStartMenu == null)
        {
            //start options
            BaseCamera.preloadedStartMenu = GameObject.Find("ObjStartMenu");
        }
        if (BaseCamera.preloadedGame == null)
        {
            //game object !!! 
            BaseCamera.preloadedGame = GameObject.Find("ObjGame");
        }

        // Needs an object named ObjGame, from this scene or kept from an earlier Awake.
        BaseCamera.preloadedGameScript = BaseCamera.preloadedGame.GetComponent<preloadGame>();


        //  Setting Instance for externals SFX
        BaseCamera.sfx = MainSound.Instance.GetGameSFX();

        //  Setting Instance for black load
        BaseCamera.goBlack = GameObject.Find("Black");

        // Only the first load shows the start screen straight away; LoadScreen skips the fade
        // while CurrentScreen is -1.
        if (BaseCamera.CurrentScreen == -1)
        {
            BaseCamera.LoadScreenComplete(Constants.SCREEN_START);
        }
    }




    #endregion  // awake

    #region - Menu and targets to episodes -


    /// <summary>
    /// Runs both halves back to back, so the screen changes in the same call with no wait for the
    /// fade.
    /// </summary>
    public static void LoadScreenComplete(int screen)
    {
        BaseCamera.LoadScreen(screen);
        BaseCamera.LoadScreenEnd();
    }

    public void OnApplicationPause(bool paused)
    {

        // Opens the pause menu only when the app pauses during play with no GUI layer and no help
        // showing.
        if (paused && BaseCamera.CurrentScreen == Constants.SCREEN_GAME && GameData.Instance.isGUILayerActive == false && GameData.Instance.IsHelpDisplayed == false)
        {
            BaseCamera.GUIHolder.OpenPauseMenu();
            if (Menu_inGameLogic.Instance != null){
				 Menu_inGameLogic.Instance.AnimateFadeOut();
			}
        }
    }

    /// <summary>
    /// First half of a switch. It records the target, clears input and the GUI-layer flag so no
    /// stale touch reaches the next screen, and, when a screen is showing, starts the black
    /// overlay. The screen change itself happens later in LoadScreenEnd, which Black.LoadScreenEnd
    /// calls.
    /// </summary>
    public static void LoadScreen(int screen)
    {
        if (BaseCamera.CurrentScreen != -1)
        {
            BaseCamera.goBlack.SetActive(true);

            // Queue mode waits for any black animation that is running to finish before this one
            // plays.
            BaseCamera.goBlack.animation.Play("ANIM_Black", AnimationPlayMode.Queue);
        }

        //just to be sure
        GameData.Instance.ClearInput();
        GameData.Instance.isGUILayerActive = false;

        BaseCamera.NextScreen = screen;
    }

    /// <summary>
    /// Activates the object for NextScreen and deactivates the other three, then stores the target
    /// in CurrentScreen and resets the camera. PreviousScreen keeps the screen being left.
    /// </summary>
    public static void LoadScreenEnd()
    {
        BaseCamera.PreviousScreen = BaseCamera.CurrentScreen;
        int screen = BaseCamera.NextScreen;

        // Reloading the showing screen turns its object off first, so the branch below turns it
        // back on and Unity runs its OnEnable again; going from game to game turns ObjGame off and
        // on.
        if (BaseCamera.NextScreen ==BaseCamera.CurrentScreen ){
         //unload what you have done
           if(screen==Constants.SCREEN_START){
              BaseCamera.preloadedStartMenu.SetActive(false);

            }else if(screen==Constants.SCREEN_LEVEL){
              BaseCamera.preloadedLevelMenu.SetActive(false);

            }else if(screen==Constants.SCREEN_PACKAGE){
              BaseCamera.preloadedPackageMenu.SetActive(false);

            }else if(screen==Constants.SCREEN_GAME){
              BaseCamera.preloadedGame.SetActive(false);

            }


        }



        if (screen == Constants.SCREEN_START)
        {

            //the search bar is visible because it's on Start Menu
            BaseCamera.preloadedStartMenu.SetActive(true);
            BaseCamera.preloadedPackageMenu.SetActive(false);
            BaseCamera.preloadedLevelMenu.SetActive(false);
            BaseCamera.preloadedGame.SetActive(false);
          
        }
        else if (screen == Constants.SCREEN_LEVEL)
        {
            BaseCamera.preloadedStartMenu.SetActive(false);
            BaseCamera.preloadedPackageMenu.SetActive(false);
            BaseCamera.preloadedLevelMenu.SetActive(true);
            BaseCamera.preloadedGame.SetActive(false);
        }
        else if (screen == Constants.SCREEN_PACKAGE)
        {
            BaseCamera.preloadedStartMenu.SetActive(false);
            BaseCamera.preloadedPackageMenu.SetActive(true);
            BaseCamera.preloadedLevelMenu.SetActive(false);
            BaseCamera.preloadedGame.SetActive(false);
        }
        else if (screen == Constants.SCREEN_GAME)
        {
            BaseCamera.preloadedStartMenu.SetActive(false);
            BaseCamera.preloadedPackageMenu.SetActive(false);
            BaseCamera.preloadedLevelMenu.SetActive(false);
            if (BaseCamera.CurrentScreen == Constants.SCREEN_GAME)
            {
                BaseCamera.preloadedGame.SetActive(false);
            }
            BaseCamera.preloadedGame.SetActive(true);            
        }

        // A value that matches no branch still becomes CurrentScreen, even though no object was
        // switched.
        BaseCamera.CurrentScreen = screen;

        // always when load screen, regarless of screen type.
		GameData.Instance.ResetCamera();
    }
    #endregion

    #region - Runtime Helpers  -

    /// <summary>
    /// Loads Levels/P plus the id once and caches it; packageId 2 loads Levels/P2 into slot 1.
    /// packageId must run from 1 up to the array length.
    /// </summary>
    public TextAsset GetLevelsAsset(int packageId)
    {
        //don't know if it's efficient or not but it doesn't need to look inside resources all the time to get the preloaded levels
        if (this.LevelsAssets[packageId - 1] == null)
        {
            this.LevelsAssets[packageId - 1] = (TextAsset)Resources.Load("Levels/P" + packageId);
        }
        return this.LevelsAssets[packageId - 1];
    }


    #endregion

    void OnDestroy()
    {
        // Saves state when this camera is destroyed, for example when its scene unloads.
        GameData.Instance.DatabaseManager.SaveState();
    }

	void Start () {

	}
}
