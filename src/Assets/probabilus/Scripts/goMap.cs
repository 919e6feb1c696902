/*
 * Level-select map for the current package. Its pages of level marks lie side by side, one screen
 * width apart, and the user pages through them with Menu_packageSelect. Start measures the view
 * and places the arrows, and Reset uses that width to rebuild the per-page arrays from
 * Constants.LEVELS_PAGES. Reset also applies each page's lock state from the player score, fills
 * the marks with stars, and starts the unlock animation for at most one page stored as animating.
 * Update handles taps on the arrows and the full-version button, hides the arrows at the first and
 * last page, and tints the backgrounds as page 0 moves. onMoved, the selector's callback,
 * refreshes the minimaps and starts the delayed text animations. Update reads arrays that Reset
 * builds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;




public class goMap : MonoBehaviour, IPackageSelect
{
	
	static public goMap Instance = null;
	
	/// <summary>
	/// Visible width and height in world units; one page step and one page move.
	/// </summary>
	Vector2 WorldSize;
	/// <summary>
	/// Level count for each page of the current package; its length is the page count.
	/// </summary>
	int[] levels_division;
	GameObject[] levelsPages;
	
	/// <summary>
	/// Per-page objects found by name; an entry is null when that page has no such child.
	/// </summary>
	GameObject[] btn_fullVersion;
	GameObject[] text_unlock_hard;
	
	private goLevelMark[][] levelsMarks; 
	
	/// <summary>
	/// Reset sets every entry true and passes the array to packageSelect.Init; nothing else here
	/// changes it.
	/// </summary>
	private bool[] lockedObjects;
	
	
	public Texture[] levelFrames;
	public Texture minimap_empty;
	public Texture minimap_full;
	
	public Texture TextHard;
	
	Menu_packageSelect packageSelect;
	
	/// <summary>
	/// Index of the page currently centred.
	/// </summary>
	int idCenter = 0;
	int idPrev = 0;
	
	GameObject ArrowLeft;
	GameObject ArrowRight;
	
	GameObject ArrowLeftParent;
	GameObject ArrowRightParent;
	
	GameObject BG_hard;
	GameObject BG_mainMenu_baseColor;
	
	/// <summary>
	/// Package shown at the last Reset; when it changes, idCenter goes back to 0.
	/// </summary>
	int prevPackageId = 0;
	
	
    void Start()
	{
		Instance = this;
		
		Vector3 cornerBL = Camera.mainCamera.ScreenToWorldPoint(new Vector2(0, 0));
        Vector3 cornerTR = Camera.mainCamera.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
        float dx = cornerTR.x - cornerBL.x;
        float dy = cornerTR.y - cornerBL.y;
        // Maps the screen's bottom-left and top-right corners to world points and takes the
        // difference as the view size.
        WorldSize = new Vector2(dx,dy);
		
		GameObject BG = mgUnityUtils.FindChild(this.gameObject.transform.parent.gameObject,"BG");
		BG_hard = mgUnityUtils.FindChild(BG,"BG_hard");
		BG_mainMenu_baseColor = mgUnityUtils.FindChild(BG,"BG_mainMenu_baseColor");
		
		ArrowLeftParent = mgUnityUtils.FindChild(this.gameObject,"ArrowLeftParent");
		ArrowRightParent = mgUnityUtils.FindChild(this.gameObject,"ArrowRightParent");
		
		
		ArrowLeft = mgUnityUtils.FindChild(ArrowLeftParent,"Arrow_left");
		ArrowRight = mgUnityUtils.FindChild(ArrowRightParent,"Arrow_right");
		
		// Pins the arrows to the screen edges.
		LocateArrowButtonLeft(ArrowLeft);
		
		LocateArrowButtonRight(ArrowRight);
		
		ArrowLeftParent.animation.wrapMode = WrapMode.Loop;
		ArrowRightParent.animation.wrapMode = WrapMode.Loop;
		
		
		// The arrows start looping after a 1.5-second delay.
		StartCoroutine("StartArrowAnimation");
    }
	
	
	public IEnumerator StartArrowAnimation()
	{
		yield return new WaitForSeconds(1.5f);
		
		ArrowLeftParent.animation.Play();
		ArrowRightParent.animation.Play();
	}
	
	
	
	/// <summary>
	/// Only stores the index; pages are repositioned on the next Reset.
	/// </summary>
	public void ChangeCenterPage(int c)
	{
		idCenter = c;
	}
	
	public void Reset()
	{
		// re-load player score
		if (GameData.Instance.PlayerScore == null)
		{
			GameData.Instance.DatabaseManager.LoadPlayerScore();
		}
		
		// reset if package is changed
		if (prevPackageId != GameData.Instance.packageId)
		{
			idCenter = 0;
			prevPackageId = GameData.Instance.packageId;
		}
		
		dtPackageScore package = GameData.Instance.PlayerScore.GetPackage(GameData.Instance.packageId);
		
		
		// packageId is 1-based, while the table is 0-based.
		levels_division = Constants.LEVELS_PAGES[GameData.Instance.packageId-1];
		
		levelsPages = new GameObject[levels_division.Length];
		levelsMarks = new goLevelMark[levels_division.Length][];
		lockedObjects = new bool[levels_division.Length];
		

		
		btn_fullVersion = new GameObject[levels_division.Length];
		text_unlock_hard = new GameObject[levels_division.Length];
		
		
		for (int i = 0; i < levels_division.Length; i ++)
		{
			// Pages are found by name: page1, page2, and so on.
			levelsPages[i] = mgUnityUtils.FindChild(this.gameObject, "page" + (i + 1).ToString());
			levelsMarks[i] = levelsPages[i].GetComponentsInChildren<goLevelMark>();
			lockedObjects[i] = true;
			
			btn_fullVersion[i] = mgUnityUtils.FindChild(levelsPages[i], "btn_fullVersion");
			if (btn_fullVersion[i] != null)
			{
				btn_fullVersion[i].SetActive(false);
			}
			text_unlock_hard[i] = mgUnityUtils.FindChild(levelsPages[i], "text_unlock_hard");
			
			ClearDisplayFlags(levelsMarks[i]);

			
			// narrange the position of pages
			levelsPages[i].transform.localPosition = new Vector3(i * WorldSize.x - idCenter * WorldSize.x, 0f, 0f);
			
			// Page 0 is always opened; stored lock status is read only for later pages.
			int lockStatus = Constants.PAGE_STATUS_OPENED;
			
			if (i == 1)
			{
				GameObject text_difficulty = mgUnityUtils.FindChild(levelsPages[i], "text_difficulty_text");
				text_difficulty.renderer.material.mainTexture = TextHard;
			}
			
			
			
			// set lock / unlock status
			if (i >= 1)
			{
				lockStatus = package.PageLockStatus[i];
				
				if (GameData.Instance.GodMode)
				{
					lockStatus = Constants.PAGE_STATUS_OPENED;
				}
				
				// A page stored as animating is drawn locked first, so the unlock animation
				// started below can show the lock opening.
				if (lockStatus == Constants.PAGE_STATUS_ANIMATING)
					lockStatus = Constants.PAGE_STATUS_LOCKED;
				
				SetLockDisplayStatus(levelsPages[i], lockStatus);
			}
			
			// set page
			UpdateLevelRenderingPositions(levelsMarks[i], i+1);
			
			SetLevelsDrawingStatus(levelsMarks[i], lockStatus);
			RedrawLevels(levelsMarks[i]);
		}
		
		
		
		isAnimating = false;
		
		
		for (int i = 0; i < levels_division.Length; i ++)
		{
			// Breaks after the first animating page, so one Reset animates at most one unlock.
			if (isAnimating)
				break;
			if (i >= 1)
			{
				int lockStatus = package.PageLockStatus[i];

				if (lockStatus == Constants.PAGE_STATUS_ANIMATING)
				{
					isAnimating = true;
					AnimateUnlock(i - 1, i);
				}
				
			}
		}

		
		packageSelect = GetComponent<Menu_packageSelect>();


		packageSelect.Init(idCenter, this, levelsPages, lockedObjects);
		packageSelect.InitParams(0.5f, 0.7f);
		
		RefreshMiniMaps();
		
		
	}
	
	/// <summary>
	/// idCenterStart is used only in the log lines. The method first saves the page as opened in
	/// the score, so later Resets draw it unlocked, then redraws its marks as opened. It hides the
	/// unlock text, slides one page after 0.5 seconds, and plays the lock animation and chain sound
	/// after 1 second.
	/// </summary>
	public void AnimateUnlock(int idCenterStart, int idUnlocked)
	{
		if (BaseCamera.PreviousScreen == Constants.SCREEN_GAME)
		{
			PxLogger.Log("*** ANIMATE UNLOCK / GAME : " + idCenterStart + "->" + idUnlocked + " ***");
		}
		else if (BaseCamera.PreviousScreen == Constants.SCREEN_PACKAGE)
		{
			PxLogger.Log("*** ANIMATE UNLOCK / PACKAGE MENU : " + idCenterStart + "->" + idUnlocked + " ***");
		}
		
		dtPackageScore packageScore = GameData.Instance.PlayerScore.GetPackage(GameData.Instance.packageId);
		packageScore.UpdatePageLockStatus(idUnlocked, Constants.PAGE_STATUS_OPENED);
		
		ClearDisplayFlags(levelsMarks[idUnlocked]);
		SetLevelsDrawingStatus(levelsMarks[idUnlocked], Constants.PAGE_STATUS_OPENED);
		RedrawLevels(levelsMarks[idUnlocked]);
		
		
		GameObject text_unlock_hard = mgUnityUtils.FindChild(levelsPages[idUnlocked], "text_unlock_hard");
		text_unlock_hard.renderer.material.color = new Color(1,1,1,0);
		text_unlock_hard.SetActive(false);
		
		
		StartCoroutine("RunDelayedMove");
		
		// Set before RunDelayedUnlock starts and read only after its wait.
		Coroutine_idUnlocked = idUnlocked;
		StartCoroutine("RunDelayedUnlock");
		
	}
	
	public IEnumerator RunDelayedMove()
	{
		yield return new WaitForSeconds(0.5f);
		
		// A negative offset of one width shifts the pages left to show the next page.
		packageSelect.MoveRight(-1 * WorldSize.x);
	}
	
	
	
	// unlock animation
	int Coroutine_idUnlocked;
	
	public IEnumerator RunDelayedUnlock()
	{
		yield return new WaitForSeconds(1);
		
		GameObject Lock_HLD = mgUnityUtils.FindChild(levelsPages[Coroutine_idUnlocked], "Lock_HLD");
		
		Lock_HLD.animation.Play("ANM_unlock_hard");
		
		enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_ChainUnlock.name);
	}
	
	
	
	
	
	public static void LocateArrowButtonLeft(GameObject btn)
	{
		float z = btn.transform.position.z;
		float y = btn.transform.position.y;
		
		// Takes the world x of the screen's left edge, keeps the button's own y and z, and moves
		// it 0.5 units inward. LocateArrowButtonRight mirrors this from the right edge.
		Vector3 pos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(0f, 0f, Camera.mainCamera.nearClipPlane));
		
		pos.z = z;
		pos.y = y;
		
		pos.x += 0.5f;
		
		btn.transform.position = pos;
	}
	
	public static void LocateArrowButtonRight(GameObject btn)
	{
		float z = btn.transform.position.z;
		float y = btn.transform.position.y;
		
		
		
		Vector3 pos = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0f, Camera.mainCamera.nearClipPlane));
		
		pos.z = z;
		pos.y = y;
		
		pos.x -= 0.5f;
		
		btn.transform.position = pos;
	}
	
	
	/// <summary>
	/// A locked page shows its four chains and its lock in opaque white. Any other status hides
	/// them and makes them fully transparent. The unlock text becomes active only when locked, and
	/// it starts at alpha 0. Pages without Lock_HLD are left unchanged.
	/// </summary>
	public void SetLockDisplayStatus(GameObject pageParent, int lockStatus)
	{
		bool displayFlag = false;
		Color color = Color.white;
		
		if (lockStatus == Constants.PAGE_STATUS_LOCKED)
		{
			displayFlag = true;
			color = new Color(1,1,1,1);
		}
		else
		{
			displayFlag = false;
			color = new Color(0,0,0,0);
		}
		
		GameObject Lock_HLD = mgUnityUtils.FindChild(pageParent, "Lock_HLD");
		if (Lock_HLD == null) return;
		
		for (int i = 1; i <= 4; i ++)
		{
			GameObject lockObject = mgUnityUtils.FindChild(Lock_HLD, "chain_"+i+"_image");
			lockObject.SetActive(displayFlag);
			lockObject.renderer.material.color = color;
		}
		GameObject lockMain = mgUnityUtils.FindChild(Lock_HLD, "lock_image");
		lockMain.SetActive(displayFlag);
		lockMain.renderer.material.color = color;
		
		
		GameObject text_unlock_hard = mgUnityUtils.FindChild(pageParent, "text_unlock_hard");
		text_unlock_hard.renderer.material.color = new Color(1,1,1,0);
		text_unlock_hard.SetActive(displayFlag);
	}
	
	
	
	private void ClearDisplayFlags(goLevelMark[] marks)
	{
		for (int i = 0; i < marks.Length; i ++)
		{
			marks[i].displayFlag = false;
		}
	}
	
	private void SetLevelsDrawingStatus(goLevelMark[] marks, int lockStatus)
	{
		for (int i = 0; i < marks.Length; i ++)
		{
			int packageId = GameData.Instance.packageId;
			int levelId = marks[i].LevelId;
			
			// check whether mark is out of bound or not
			if (levelId > Constants.NUM_OF_LEVELS_IN_PACKAGE[packageId-1])
			{
				marks[i].gameObject.SetActive(false);
				continue;
			}
			
			dtPlayerScoreKey key = new dtPlayerScoreKey(packageId, levelId);


			marks[i].stars = 0;
			marks[i].isLocked = lockStatus == Constants.PAGE_STATUS_LOCKED;

			// Only levels with a saved score are shown with their stars.
			if (GameData.Instance.PlayerScore.score.ContainsKey(key))
			{
				dtLevelScore levelScore = GameData.Instance.PlayerScore.score[key];
				
				marks[i].displayFlag = true;
				marks[i].stars = levelScore.stars;
			}
			else
			{
				marks[i].displayFlag = false;
			}
			
			
			
			// set lock / unlock status
			if (GameData.Instance.islt)
			{
				// In the lite build, levels above the lite limit are locked and blank. Their page
				// shows the full-version button and is drawn as opened, so no chains cover it.
				if (levelId > Constants.GetLiteLevels()[packageId-1])
				{
					marks[i].isLocked = true;
					marks[i].displayFlag = false;
					
					int toPageById = Constants.GetPageIdByLevelId(GameData.Instance.packageId, levelId);
					
					btn_fullVersion[toPageById].SetActive(true);
					
					SetLockDisplayStatus(levelsPages[toPageById], (int)Constants.PAGE_STATUS_OPENED);
				}
			}
		}
	}
	
	private void RedrawLevels(goLevelMark[] marks)
	{
		for (int i = 0; i < marks.Length; i ++)
		{
			marks[i].RefreshLevelRendering();
		}
	}
	
	private void UpdateLevelRenderingPositions(goLevelMark[] marks, int pageNum)
	{
		for (int i = 0; i < marks.Length; i ++)
		{
			// Six marks per row, laid out from (-3.25, 1) in steps of 1.3 across and 1.35 down.
			// For example, mark 7 is at row 1, column 1, giving (-1.95, -0.35).
			int row = i / 6;
			int col = i % 6;
			
			goLevelMark mark = marks[i].GetComponent<goLevelMark>();
		
			if (pageNum <= 1)
			{
				mark.LevelId = i + 1;
			}
			else
			{
				// For a later page the number is its page size times the number of earlier pages,
				// plus i + 1. For example, page 3 with 18 levels gives mark 0 the number 18 * 2 +
				// 1 = 37.
				mark.LevelId = levels_division[pageNum-1] * (pageNum-1) + i + 1;
			}
			// level label
			mark.LevelLabel = mark.LevelId;
			
			
			
			marks[i].transform.localPosition = new Vector3(-3.25f + col * 1.3f, 1 - row * 1.35f, -1f);
			marks[i].transform.localScale = new Vector3(1.26f, 1.26f, 1f);
		}
	}
	
	void Update()
	{
		HandleUserTouchObject();
		
		// The arrows are hidden at the first and last page, and HandleUserTouchObject ignores a
		// hidden arrow.
		if (idCenter == 0)
		{
			ArrowLeft.renderer.enabled = false;
		}
		else
		{
			ArrowLeft.renderer.enabled = true;
		}
		
		
		if (idCenter == levels_division.Length - 1)
		{
			ArrowRight.renderer.enabled = false;
		}
		else
		{
			ArrowRight.renderer.enabled = true;
		}

		UpdateHardMovementColors();
	}
	
	
	public void UpdateHardMovementColors()
	{
		// movement on hard page
		float pos = levelsPages[0].transform.position.x;
		// The rate is how many widths page 0 has moved from centre. For example, with a width of
		// 10, page 0 at -10 gives 1: BG_hard becomes opaque and the silhouettes are tinted to
		// (215, 165, 215)/255. With page 0 centred the rate is 0 and there is no tint.
		float rate = Mathf.Abs(pos / WorldSize.x);
		
		mgUnityUtils.getSafeSharedMaterial(BG_hard).color = new Color(1,1,1, rate);
		
		for (int i = 0; i < silhouettes_materials.Length; i ++)
		{
			silhouettes_materials[i].color = new Color(1f - 40f / 255 * rate, 
				1f - 90f / 255 * rate, 1f - 40f / 255 * rate, 1f);
			
		}
	}
	
	void HandleUserTouchObject()
	{
		// A touch that starts on a hit collider can open the market from the current page's
		// full-version button or move one page with a visible arrow. A touch that ends lets every
		// mark check whether its level was requested.
		if (GameData.Instance.inputRaycastResult && GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
		{
			if (btn_fullVersion[idCenter] == GameData.Instance.inputRaycastHit.collider.gameObject)
			{
				GameData.Instance.RedirectToMarket(true, false);
			}
			else if (ArrowLeft == GameData.Instance.inputRaycastHit.collider.gameObject && ArrowLeft.renderer.enabled)
			{	
				packageSelect.MoveLeft(WorldSize.x);
			}
			else if (ArrowRight == GameData.Instance.inputRaycastHit.collider.gameObject && ArrowRight.renderer.enabled)
			{
				packageSelect.MoveRight(-1 * WorldSize.x);
			}
		}
		else if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
		{
			for (int i = 0; i < levels_division.Length; i ++)
			{
				for (int j = 0; j < levelsMarks[i].Length; j ++)
				{
					levelsMarks[i][j].CheckRequestedToPlayLevel();	
				}
			}
		}
	}
	
	
	
	
	
	public void onSelected(int idCenter)
    {
    }
	
	public void onSelectedLocked(int idCenter)
	{
	}
	
    /// <summary>
    /// The selector's callback after a move. The difficulty text plays 0.7 seconds later, and the
    /// unlock text animates only if the page actually changed.
    /// </summary>
    public void onMoved(int idPrev, int idCenter)
    {
		this.idPrev = idPrev;
		this.idCenter = idCenter;
		
		RefreshMiniMaps();
		
		
		StartCoroutine("RunDelayedAnimationDifficulty");
		
		if (idPrev != idCenter)
			StartCoroutine("RunDelayedText");
    }
	
	public IEnumerator RunDelayedAnimationDifficulty()
	{
		yield return new WaitForSeconds(0.7f);
		
		GameObject pageParent = levelsPages[idCenter];
		GameObject text_difficulty_text = mgUnityUtils.FindChild(pageParent, "text_difficulty_text");
		
		text_difficulty_text.animation.Play();
	}
	
	public IEnumerator RunDelayedText()
	{
		yield return new WaitForSeconds(0.3f);
		
		// idCenter is read after the wait, so this acts on the page centred at that time. If that
		// page has no unlock text, the next page's text is made transparent instead.
		if (text_unlock_hard[idCenter] != null)
		{
			text_unlock_hard[idCenter].animation.Play();
		}
		else if ((idCenter + 1 < text_unlock_hard.Length) 
			&& (text_unlock_hard[idCenter + 1] != null))
		{
			text_unlock_hard[idCenter + 1].renderer.material.color = new Color(1,1,1,0);
		}
	}
	
	
	public void RefreshMiniMaps()
	{
		// Minimaps are named mipmap_1, mipmap_2, and so on. The one for the centred page gets the
		// full texture, and the others get the empty one.
		GameObject parent = mgUnityUtils.FindChild(this.gameObject,"PF_Minimaps");
		
		
		for (int i = 0; i < levelsPages.Length; i ++)
		{
			GameObject minimap = mgUnityUtils.FindChild(parent,"mipmap_" + (i + 1));
			if (i == idCenter) minimap.renderer.material.mainTexture = minimap_full;
			else minimap.renderer.material.mainTexture = minimap_empty;
		}
	}
	




	// same as list menu
	public Material empty;
	public Material full;
	
	
	public Material[] silhouettes_materials;
	
	
	
	/// <summary>
	/// Public flag set when Reset has started an unlock animation.
	/// </summary>
	public bool isAnimating = false;
}
