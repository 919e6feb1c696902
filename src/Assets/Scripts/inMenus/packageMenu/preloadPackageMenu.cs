/*
 * Runs the package selection screen. On each start it caches the four package objects under
 * PF_packageMenu and lays them out one slot apart around the current package. It decides which
 * packages are locked from saved scores in full builds, or from the lite package list in lite
 * builds. It then hands the objects and lock flags to Menu_packageSelect, which calls back through
 * IPackageSelect: onMoved keeps idCenter, GameData.packageId and the minimap dots in step and may
 * play a pending unlock, while onSelected loads the level screen. Update polls the shared raycast
 * result each frame for taps on the full-version and rate buttons.
 */
using UnityEngine;
using System.Collections;

public class preloadPackageMenu : ManagedMonoBehavior , IPackageSelect 
{
	/// <summary>
	/// Zero-based index of the package in the middle of the selector; GameData.packageId holds the
	/// same value plus one.
	/// </summary>
	int 	idCenter;
	int 	idPrev;

	Vector3 posScreenLeft;
	Vector3 posScreenRight;
	float 	WorldWidth;
	/// <summary>
	/// Horizontal world spacing between neighbouring packages, set in Start to the visible world
	/// width divided by 1.6.
	/// </summary>
	float   DistanceBetweenPackages;

    public Texture minimap_empty;
    public Texture minimap_full;

	Menu_packageSelect selectorScript;
	GameObject[] objects;
	/// <summary>
	/// One flag per package, true when locked; rebuilt in SetupLocks and passed to the selector.
	/// </summary>
	bool[] lockedObjects;

	GameObject[] fullButtons;
	GameObject[] text_unlocks;

	GameObject[] rate_buttons;

	public Material[] silhouettes_materials;

	/// <summary>
	/// Index captured for RunDelayedUnlock, so the animation targets the package that was unlocked
	/// even if idCenter changes during the half-second wait.
	/// </summary>
	int Coroutine_idUnlocked;

	/// <summary>
	/// Set after a rate button is tapped; OnApplicationFocus reloads the screen on return and
	/// clears it.
	/// </summary>
	bool isRating;
	
	public void OnEnable()
	{
		// The flag is read before base.OnEnable, so Start is called here only on a re-enable after
		// the base is initiated; the first run is left to Unity's own Start call.
		bool isMgBehaviourInitiated = isDefInitiated;
		base.OnEnable();
	
		if(isMgBehaviourInitiated)
			Start();
	}
	
	public void OnDisable()
	{
		base.OnDisable();
		
		if(isDefInitiated) 
			PrefabResolutionLoader.DestroyAll();
	}

	public void Start()
	{
		base.Start();

        GameData.Instance.ResetCamera();

	    // These are the bottom-left and bottom-right screen corners at the near clip plane, and
	    // their x difference gives the visible world width.
	    posScreenLeft   =   UnityEngine.Camera.mainCamera.ScreenToWorldPoint(new Vector3(0, 0, UnityEngine.Camera.mainCamera.nearClipPlane));
        posScreenRight  =   UnityEngine.Camera.mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0,UnityEngine.Camera.mainCamera.nearClipPlane));

        WorldWidth      =   posScreenRight.x - posScreenLeft.x;
		idCenter		=	GameData.Instance.packageId - 1;
		idPrev 			= 	idCenter;
 
		// Example: a visible width of 8 units gives 8 / 1.6 = 5 units, so each neighbour sits
		// 0.625 screen widths from the centre.
		DistanceBetweenPackages =   (posScreenRight.x - posScreenLeft.x) / (0.8f * 2);

		// The package children are looked up once and kept across re-enables; the arrays below are
		// rebuilt on every Start.
		if(objects == null)
		{
            GameObject PF_packageMenu	=	mgUnityUtils.FindChild(gameObject , "PF_packageMenu");
			selectorScript   			=	PF_packageMenu.GetComponent<Menu_packageSelect>();

			objects = new GameObject[]{
				mgUnityUtils.FindChild(PF_packageMenu , "package_forest"		),
				mgUnityUtils.FindChild(PF_packageMenu , "package_snow"			),
				mgUnityUtils.FindChild(PF_packageMenu , "package_swamp"			),
				mgUnityUtils.FindChild(PF_packageMenu , "package_wildwest")
			};

		}
		
		lockedObjects 	= new bool[Constants.NUM_OF_PACKAGES];
		fullButtons		= new GameObject[4];
		text_unlocks	= new GameObject[Constants.NUM_OF_PACKAGES];
		rate_buttons	= new GameObject[4];

		// Order matters: the arrays above must exist before SetUpFullButtons and SetupLocks fill
		// them, and idCenter must be set before SetupLocks passes it to the selector.
		SetUpFullButtons ();
		BaseCamera.GUIHolder.OpenPackageMenu();
		SetupLocks ();
		InitPackageSelection();
		
		enGameMusic.Instance.PlaySound("Ambient\\Theme");
		
		GameData.Instance.isGUILayerActive = false;

        RefreshMiniMaps();
		// Pending unlock animations are checked here only in full builds; onMoved checks again in
		// every build.
		if(!GameData.Instance.islt)
			CheckUnlockCenter ();

		InitSilhouettesColors ();
	}

	public void InitSilhouettesColors()
	{
		for(int i = 0; i < silhouettes_materials.Length; i++)
		{
			silhouettes_materials[i].color = new Color (1.0f,1.0f,1.0f,1.0f);
		}
	}

	public void SetUpFullButtons()
	{
		// For each package, the unlock text is hidden by zeroing its alpha. The rate and
		// full-version buttons are hidden in full builds and shown in lite builds only for
		// packages missing from the lite list.
		for(int i = 0; i < objects.Length; i++)
		{
			text_unlocks[i]		=	mgUnityUtils.FindChild(objects[i] , "text_unlock");
			
			if(text_unlocks[i] != null)
			{
				text_unlocks[i].renderer.material.color = new Color(1,1,1,0);
			}

			rate_buttons[i]	=	mgUnityUtils.FindChild(objects[i] , "button_Rate");
			
			if(rate_buttons[i] != null)
			{
				if(!GameData.Instance.islt)
				{
					rate_buttons[i].SetActive(false);
				}
				else
				{
					if(!Constants.GetLitePackages()[i])
						rate_buttons[i].SetActive(true);
					else
						rate_buttons[i].SetActive(false);
					
				}
			}
			
			GameObject fullButton	=	mgUnityUtils.FindChild(objects[i] , "btn_fullVersion");
			fullButtons[i]			=	fullButton;
			
			if(fullButton != null)
			{
				if(!GameData.Instance.islt)
				{
					fullButton.renderer.material.color	=	new Color(1,1,1,0);
					fullButton.SetActive(false);
				}
				else
				{
					if(!Constants.GetLitePackages()[i])
					{
						fullButton.renderer.material.color	=	new Color(1,1,1,1);
						fullButton.SetActive(true);
					}
					else
					{
						fullButton.renderer.material.color	=	new Color(1,1,1,0);
						fullButton.SetActive(false);
					}
				}
			}
		}
	}

	public void SetupLocks()
	{
        // Every package starts locked. The next loop opens those whose saved status is opened in
        // full builds, or that are in the lite list in lite builds, and GodMode then opens all.
        for(int i = 0; i < Constants.NUM_OF_PACKAGES; i++)
        {
            lockedObjects[i]	= 	true;    
        }

	
        for(int i = 0; i < Constants.NUM_OF_PACKAGES; i++)
        {
			if(!GameData.Instance.islt)
			{
				dtPackageScore pkg		=	GameData.Instance.PlayerScore.GetPackage(i + 1);
			
				if( pkg.GetPackageStatus() == Constants.PAGE_STATUS_OPENED)
				{
					lockedObjects[i]	=	false;
				}
				else
				{
					lockedObjects[i]	=	true;
				}
			}
			else
			{
				if(Constants.GetLitePackages()[i])
				{
					lockedObjects[i]	=	false;
				}
				else
				{
                    lockedObjects[i]	= 	true;    
				}
			}
        }

		if(GameData.Instance.GodMode)
		{
			for(int i = 0; i < Constants.NUM_OF_PACKAGES; i++)
	        {
				lockedObjects[i]	=	false;
			}
		}

        // Lite builds never show the padlock or chains and only dim locked art to alpha 200/255
        // (about 78%). Full builds show the padlock with the number of stars needed for that
        // package.
        for(int i = 0; i < lockedObjects.Length; i++)
        {
            GameObject Lock_HLD     = mgUnityUtils.FindChild(objects[i], "PF_Lock");
            GameObject chain_image  = mgUnityUtils.FindChild(objects[i], "chain_image");
			
			if(GameData.Instance.islt)
			{
				if(lockedObjects[i])
				{
					if(Lock_HLD != null)
					{
						Lock_HLD.SetActive(false);
						chain_image.SetActive(false);
						
						mgUnityUtils.getSafeSharedMaterial(mgUnityUtils.FindChild(objects[i] , "Image")).color =	new Color(1.0f,1.0f,1.0f,(float)200.0f/255.0f);
					}
				}
				else
				{
					if(Lock_HLD != null)
					{
						Lock_HLD.SetActive(false);
						chain_image.SetActive(false);
						
						mgUnityUtils.getSafeSharedMaterial(mgUnityUtils.FindChild(objects[i] , "Image")).color =	new Color(1.0f,1.0f,1.0f,255.0f/255.0f);
					}
				}
			}
			else
			{
				if(lockedObjects[i])
				{
					if(Lock_HLD != null)
					{
						Lock_HLD.SetActive(true);
						chain_image.SetActive(true);
										
						goNumbersCollector lockCounter = Lock_HLD.GetComponentInChildren<goNumbersCollector>();
						lockCounter.num	=	0;
						
						lockCounter.num = Constants.NUM_OF_STARS_TO_OPEN_NEXT_PACKAGE[i];
						lockCounter.Refresh();
					}
					
					mgUnityUtils.getSafeSharedMaterial(mgUnityUtils.FindChild(objects[i] , "Image")).color =	new Color(1.0f,1.0f,1.0f,200.0f/255.0f);
				}
				else
				{
					if(Lock_HLD != null)
					{
						Lock_HLD.SetActive(false);
						chain_image.SetActive(false);
					}
					
					mgUnityUtils.getSafeSharedMaterial(mgUnityUtils.FindChild(objects[i] , "Image")).color =	new Color(1.0f,1.0f,1.0f,255.0f/255.0f);
				}
			}
        }

		// The selector receives the current centre and the lock flags; CheckUnlockCenter calls
		// Init again when a lock changes.
		selectorScript.Init(idCenter , this , objects , lockedObjects);
		selectorScript.InitParams(1.0f , 0.42f);
	}

	void InitPackageSelection()
	{
		// With this offset the formula reduces to (id - idCenter) * DistanceBetweenPackages. For
		// idCenter 1 and spacing 5, packages 0 to 3 sit at -5, 0, 5 and 10, so the centre package
		// is at local x 0.
		float centralOffset = posScreenLeft.x + DistanceBetweenPackages;

		for(int id = 0; id < objects.Length; id++)
		{
			objects[id].transform.localPosition = new Vector3(posScreenLeft.x  + id * DistanceBetweenPackages - (idCenter - 1) * DistanceBetweenPackages - centralOffset , objects[id].transform.localPosition.y , 0);
		} 

	}

	public void CheckUnlockCenter()
	{
		dtPackageScore centerPackage = GameData.Instance.PlayerScore.GetPackage(idCenter + 1);
		int status = centerPackage.GetPackageStatus();

		// A package with the animating status has been earned but its unlock has not yet been
		// shown. The status is saved as opened at once, the selector is told the package is open,
		// and the lock animation follows after a delay.
		if(status == Constants.PAGE_STATUS_ANIMATING)
		{
			centerPackage.UpdatePageLockStatus(0 , Constants.PAGE_STATUS_OPENED);
			lockedObjects[idCenter]	=	false;
			selectorScript.Init(idCenter , this , objects , lockedObjects);

			Coroutine_idUnlocked = idCenter;
			StartCoroutine("RunDelayedUnlock");

		}

	}
	
	public IEnumerator RunDelayedUnlock()
	{
		yield return new WaitForSeconds(0.5f);  

		// Plays the padlock, image fade-in and chain animations on the stored package, along with
		// the chain-unlock sound.
		GameObject Lock_HLD = mgUnityUtils.FindChild(objects[Coroutine_idUnlocked] , "PF_Lock");
		
		Lock_HLD.animation.Play("ANM_unlock_package");
		mgUnityUtils.FindChild(objects[Coroutine_idUnlocked] , "Image").animation.Play("ANIM_package_fadeIn");
		GameObject chain_image = mgUnityUtils.FindChild(objects[Coroutine_idUnlocked] , "chain_image");
		
		chain_image.animation.Play("ANM_unlock_chains");

		enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_ChainUnlock.name);

	}

	public void RefreshMiniMaps()
	{
	    GameObject PF_Minimaps  =   mgUnityUtils.FindChild(gameObject, "PF_Minimaps");

	    for (int idMap = 0; idMap < Constants.NUM_OF_PACKAGES; idMap ++)
	    {
	        // Dots are named mipmap_1 to mipmap_N; for idCenter 2, mipmap_3 gets the full texture
	        // and all others get the empty one.
	        GameObject minimap   =   mgUnityUtils.FindChild(PF_Minimaps, "mipmap_" + (idMap + 1));
	        if (idMap == idCenter)
	        {
	            minimap.renderer.material.mainTexture    =   minimap_full;
            }
	        else
	        {
	            minimap.renderer.material.mainTexture    =   minimap_empty;
            }
	    }
	}

	public void onSelected(int idCenter)
	{
		// Lite builds ignore selection of packages outside the lite list.
		if(GameData.Instance.islt)
		{
			if(!Constants.GetLitePackages()[idCenter])
			{
				return;
			}
		}

		int newPackageId		=	idCenter + 1;	
			
		GameData.Instance.ClearInput();
		MainSound.Instance.GetGameSFX().PlaySound(mgCharacterSounds.Effects_SelectPackage.name);
		
		GameData.Instance.packageId = newPackageId;
		
        BaseCamera.LoadScreen(Constants.SCREEN_LEVEL);
	}

	
	public void onSelectedLocked(int idCenter)
	{

	}

	/// <summary>
	/// Called by the selector after each move. Keeping packageId in step means a later Start
	/// restores the same centre.
	/// </summary>
	public void onMoved(int idPrev , int idCenter)
	{
		this.idPrev = idPrev;
		this.idCenter = idCenter;
		GameData.Instance.packageId = idCenter + 1;
        RefreshMiniMaps();

		CheckUnlockCenter();

		// In lite builds, while package 1 is locked, arriving on it shows its unlock text after
		// 0.3 s and any other move fades the text. The hide coroutine only acts when the previous
		// package was 1.
		if(GameData.Instance.islt)
		{
			if(lockedObjects[1])
			{
				if((idPrev != idCenter) && (idCenter == 1)&&(lockedObjects[1] == true))
				{
					StartCoroutine("RunDelayedShowText");
				}
				else
				{
					if(idPrev != idCenter)
						StartCoroutine("RunDelayedHideText");
				}
			}
		}
	}
	
	public IEnumerator RunDelayedShowText()
	{
		yield return new WaitForSeconds(0.3f);
		
		// idCenter is read after the wait, so a move during the 0.3 s picks the new centre's text.
		if(text_unlocks[idCenter] != null)
		{
			text_unlocks[idCenter].animation.Play("ANM_unlock_hard_text");
		}
	}
	
	public IEnumerator RunDelayedHideText()
	{
		yield return new WaitForSeconds(0.3f);
		
		if((idPrev == 1)&&(text_unlocks[idPrev] != null))
		{
			text_unlocks[idPrev].animation.Play("ANIM_MaterialFadeOut");
		}
	}
	
	void Update () 
    {
		HandleUserTouchObject();
	}

	void OnApplicationFocus(bool focus)
	{
		if(GameData.Instance != null)
		{
			if(GameData.Instance.islt)
			{
				if(focus)
				{
					if(isRating)
					{
						// Reloads only if the package screen is still current, then clears the
						// flag so this happens once per rating.
						if(BaseCamera.CurrentScreen == (int)Constants.SCREEN_PACKAGE)
						{
							BaseCamera.LoadScreen((int)Constants.SCREEN_PACKAGE);
						}
						isRating = false;
					}
				}

			}
		}
	}

	public void HandleUserTouchObject()
    {
		// Acts only on a fresh touch (TouchPhase.Began) whose shared raycast hit a collider; the
		// hit object is compared against the stored buttons.
		if ((GameData.Instance.inputRaycastResult)&&(GameData.Instance.inputRaycastHit.collider != null)&&(GameData.Instance.inputRaycastHit.collider.gameObject != null))
        {
			if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
            {
				for(int i = 0; i < fullButtons.Length; i++)
				{
					if((fullButtons[i] != null)&&(GameData.Instance.inputRaycastHit.collider.gameObject == fullButtons[i]))
					{
						GameData.Instance.RedirectToMarket(true , false);
					}
				}
				
				for(int i = 0; i < rate_buttons.Length; i++)
				{
					if((rate_buttons[i] != null)&&(GameData.Instance.inputRaycastHit.collider.gameObject == rate_buttons[i]))
					{
						// A rate tap opens the store for rating and records that the player rated.
						// It also marks package i + 1 as opened, saves state, and sets isRating
						// for the reload on return.
						GameData.Instance.RedirectToMarket(false , true);
						GameData.Instance.IsPreviouslyRated = true;

						dtPackageScore pkg		=	GameData.Instance.PlayerScore.GetPackage(i + 1);
						pkg.UpdatePageLockStatus(0 , (int)Constants.PAGE_STATUS_OPENED);

						GameData.Instance.DatabaseManager.SaveState();

						isRating		=	true;
					}
				}
			}
		}
	}
}
