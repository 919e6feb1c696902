/*
 * Holds the game's global state as a lazily created singleton reached through GameData.Instance.
 * That state covers the current package and level, move counts, game status, score objects, and
 * the rules, loader, animation, database, rating, help and message managers built with it. Setting
 * the music, SFX, rated or messages flags through their properties saves at once via
 * DatabaseManager, while InitState fills the same flags without saving. It also sizes the main
 * camera per screen, classifies the display by height and aspect ratio, clears shared touch and
 * raycast input, and opens store pages per platform.
 */
using UnityEngine;
using System;

public class GameData : enBaseEntity
{
#region Properties
	
	// Public
	public bool GodMode = false;
    public bool UseExternalSound = false;
    public bool isRightAfterSplash;
    public bool isQuiting;


    /// <summary>
    /// RedirectToMarket uses the inverse of this flag to choose which URL of each pair to open.
    /// </summary>
    public bool islt = true;
    public int packageId = 1;
    public int levelId = 1;

    public int Lang = 0;

    public int NumOfMoves;
    public int BestNumOfMoves;
    public bool isImprovedScore = false;

		
		/*
		 * @1 Settings
		 * */
		private bool _IsMusicOn = true;
		/// <summary>
		/// Each setter here writes the backing field and then calls DatabaseManager.SaveState, so
		/// every assignment saves, even when the value is unchanged.
		/// </summary>
		public bool IsMusicOn
		{
			get
			{
				return _IsMusicOn;
			}
			set
			{
				_IsMusicOn = value;
				DatabaseManager.SaveState();
			}
		}

		private bool _IsSFXOn = true;
		public bool IsSFXOn
		{
			get
			{
				return _IsSFXOn;
			}
			set
			{
				_IsSFXOn = value;
				DatabaseManager.SaveState();
			}
		}
		
        private bool _IsPreviouslyRated= false;		
        public bool IsPreviouslyRated
        {
            get
            {
                return _IsPreviouslyRated;
            }
            set
            {
                _IsPreviouslyRated = value;
            	DatabaseManager.SaveState();
            }
        }

	
		/* 
		 * @2 Engine Status
		 * */
		public int GameStatus;
		public int LevelFailedType;
		
		// level start/end flags
		public bool flagAnimateLevelLoad = false;
		public bool flagAnimateLevelEnd = false;
		
		// animation speed
		public float AnimationSpeed = Constants.ANIMATION_SPEED_NORMAL;
		
		/*
		 * @4 Game score
		 * */
        public dtPlayerScore PlayerScoreBeforeWin;
		public dtPlayerScore PlayerScore;
		public dtSummarizedScore SummarizedScore;
		
		// Squirrel movement / engine
		public enMove Move = new enMove();
		public enMatrixHistory MatrixHistory = new enMatrixHistory();
		public enBoardMatrix Matrix;
		public mgRulesEngine RulesEngine = new mgRulesEngine();
		public mgLoadGame GameLoader = new mgLoadGame();
		public mgAnimations AnimationsManager = new mgAnimations();
		
		/*
		 * @5 Database Manager
		 */
		public mgDatabase DatabaseManager = new mgDatabase();
		
			
		/*
		 * @6 Input system
		 * */
			public PxInputData input;
            public RaycastHit inputRaycastHit;
            public bool inputRaycastResult;
			
        /*
         * @8 App rater
         */
            public mgRate RateManager = new mgRate();

        /*
         * @9 Auto Help Window
         */
            public mgHelpAutoWindows HelpAutoWindows = new mgHelpAutoWindows();
		
		/* 
		 * @10 References
			 * */
			 public bool isGUILayerActive = false;
             public bool IsHelpDisplayed = false;

             public Main mainScript;
             public GameObject mainCameraObject;

        /*
         * @11 Messages
         */
             public mgMessages MessagesManager = new mgMessages();
             private bool _MessagesOn = true;
             public bool MessagesOn
             {
                 get
                 {
                     return _MessagesOn;
                 }
                 set
                 {
                     _MessagesOn = value;
                     DatabaseManager.SaveState();
                 }
             }
#endregion
		
#region Methods
	/// <summary>
	/// Private, so the only instance is the one made by Instance.
	/// </summary>
	private GameData() { }

    /// <summary>
    /// Writes the backing fields directly, skipping the property setters, so restoring saved values
    /// does not call SaveState.
    /// </summary>
    public void InitState(bool isMusicOn, bool isSFXOn, bool isPreviouslyRated, bool messagesOn)
    {
        _IsMusicOn = isMusicOn;
        _IsSFXOn = isSFXOn;
        _IsPreviouslyRated = isPreviouslyRated;
        _MessagesOn = messagesOn;
    }

	// Camera	
	public void ResetCamera()
	{
        // Centres the camera in its parent and puts the parent 0.75 below origin at z -10. It then
        // sets the orthographic size to 3.6 on the game screen. Otherwise the size is 3.8 on
        // start, package or level screens with an iPad-like ratio, and 3.4 in every other case.
        Camera.mainCamera.transform.localPosition = new Vector3(0,0,0);
			
		// Position Slightly DOWN BELOW TOP HUD
        Camera.mainCamera.transform.parent.localPosition = new Vector3(0, -0.75f, -10);

		
        // Special fix for level start
        if (BaseCamera.CurrentScreen == Constants.SCREEN_GAME)
            Camera.mainCamera.orthographicSize = 3.6f;
		else
			// Delegate all conditional checks for specific devices to this method
			if (IsScreenResIPAD())
			{
				// Fixed level width and custom height for ipad
                if (BaseCamera.CurrentScreen == Constants.SCREEN_START || BaseCamera.CurrentScreen == Constants.SCREEN_PACKAGE || BaseCamera.CurrentScreen == Constants.SCREEN_LEVEL)
					Camera.mainCamera.orthographicSize = 3.8f;
            else
                Camera.mainCamera.orthographicSize = 3.4f;
			}
			else 
            {
                Camera.mainCamera.orthographicSize = 3.4f;
			}
	}

	/// <summary>
	/// Width over height below 1.4 counts as iPad-like, so 1024x768 gives 1.33 (true) and 960x640
	/// gives 1.5 (false). Portrait screens give ratios under 1 and also return true.
	/// </summary>
	public bool IsScreenResIPAD()
	{
		// All device module boolean results can be aggregated here.
		float resRatio = (float)Screen.width/(float)Screen.height;
		
		if(resRatio<1.4)
			return(true);
		else
			return(false);

	}

    /// <summary>
    /// Heights of 641 and up map to SCREEN_TYPE_LARGE, and anything lower, including 640, maps to
    /// SCREEN_TYPE_MEDIUM.
    /// </summary>
    public int TextureType {
        get {
			if (Screen.height>=641)
				return(Constants.SCREEN_TYPE_LARGE);
			else
				
            return (Constants.SCREEN_TYPE_MEDIUM);
        }
    }

	/// <summary>
	/// Classifies by height alone and logs the size: under 400 is small, 400–639 medium, 640–1023
	/// large (768–1023 logs as Very Large but returns SCREEN_TYPE_LARGE), and 1024 and up huge.
	/// </summary>
	public int ScreenType
	{
		get {
			int h = Screen.height;
			int w = Screen.width;
					
			if (240 <= h && h < 400) {
				PxLogger.Log( w + "x" + h + "=Small" );
				return (Constants.SCREEN_TYPE_SMALL);
			} else if (400 <= h && h < 640) {
				PxLogger.Log( w + "x" + h + "=Medium" );			
				return (Constants.SCREEN_TYPE_MEDIUM);						
			} else if (640 <= h && h < 768) {
				PxLogger.Log( w + "x" + h + "=Large" );			
				return (Constants.SCREEN_TYPE_LARGE);
			} else if (768 <= h && h < 1024) {
				PxLogger.Log( w + "x" + h + "=Very Large" );			
				return (Constants.SCREEN_TYPE_LARGE);
			} else if (1024 <= h) {
				PxLogger.Log( w + "x" + h + "=Huge" );			
				return (Constants.SCREEN_TYPE_HUGE);	
			}
				
			// Otherwise return small
			return (Constants.SCREEN_TYPE_SMALL);			
		}
	}
	
	/// <summary>
	/// Marks any current touch as cancelled, then always clears the stored raycast hit and result,
	/// even when input is null.
	/// </summary>
	public void ClearInput() {		
		if (input!=null)
            input.InputTouchPhase = TouchPhase.Canceled;

        inputRaycastHit = new RaycastHit();
        inputRaycastResult = false;
	}

    /// <summary>
    /// Picks one of two URLs per platform. lt starts as the inverse of islt and is forced true when
    /// forceFull is set on a non-rate call. For example, islt true, rate false and forceFull true
    /// make lt true, so the first URL of the pair opens. On Android the rate flag leaves the URL
    /// unchanged. On other platforms nothing opens, but the log still runs.
    /// </summary>
    public void RedirectToMarket(bool forceFull, bool rate) {
        // If user presses full or rate links, we need to show corresponding items
        bool lt = !islt;
        
        if (!rate && !lt && forceFull) 
            lt = true;

        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            if (rate) {
                if (lt) {
                    Application.OpenURL("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_IOS_FULL_APP_ID");
                } else {
                    Application.OpenURL("itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_IOS_LITE_APP_ID");
                }
            } else {
                if (lt) {
                    Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_IOS_FULL_APP_ID");
                } else {
                    Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_IOS_LITE_APP_ID");
                }
            }
        } else if (Application.platform == RuntimePlatform.Android) {
            if (rate) {
                if (lt) {
                    Application.OpenURL("market://details?id=YOUR_ANDROID_FULL_PACKAGE_ID");
                } else {
                    Application.OpenURL("market://details?id=YOUR_ANDROID_LITE_PACKAGE_ID");
                }
            } else {
                if (lt) {
                    Application.OpenURL("market://details?id=YOUR_ANDROID_FULL_PACKAGE_ID");
                } else {
                    Application.OpenURL("market://details?id=YOUR_ANDROID_LITE_PACKAGE_ID");
                }
            }
        }
	PxLogger.Log("RedirectToMarket!");
    }

    /// <summary>
    /// Opens one fixed store page on iOS or Android and logs on every platform.
    /// </summary>
    public void RedirectToMarketGames(int game) {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_IOS_OTHER_GAME_APP_ID");
        } else if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL("market://details?id=YOUR_ANDROID_OTHER_GAME_PACKAGE_ID");
        }
		PxLogger.Log("RedirectToMarket GAME!");
    }
#endregion
		
#region Singleton core
	static private GameData instance = null;
	/// <summary>
	/// Created on first access and kept in the static field for the rest of the run.
	/// </summary>
	static public GameData Instance
	{
		get {
			if (instance==null) instance = new GameData();
				return instance;
		}
	}
#endregion
}
