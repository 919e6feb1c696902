/*
 * Drives the start screen: Start opens the start menu GUI and plays the theme, and after one
 * second it finds the tap-to-play text and loops its animation. Each Update turns a finished touch
 * into a move to the package screen. This does not happen while the GUI layer is active or the
 * main menu is open or opening. It also does not happen during the first half second after the
 * screen settles when it was entered straight from the splash.
 */
using System;
using UnityEngine;
using System.Collections;

public class preloadStartMenu : ManagedMonoBehavior 
{
	float openTime;
	bool flagFirstFrame;
	
	GameObject PF_mainMenu;
	GameObject text_tap_to_play;

    public static preloadStartMenu Instance;

	/// <summary>
	/// Start is re-run on re-enable only once the base is already initiated.
	/// </summary>
	public void OnEnable()
	{
		bool mgBehaviourInitiated = isDefInitiated;
		base.OnEnable();
		
		if(mgBehaviourInitiated)
			Start();
	}
	
	public void OnDisable()
	{
		base.OnDisable();
			
		if(isDefInitiated)
		{
			BaseCamera.GUIHolder.CloseAllGUIElements();
			PrefabResolutionLoader.DestroyAll();
			StopAnimation ();
		}
	}

	public void StopAnimation()
	{
		// text_tap_to_play stays null until AnimateTapToPlay has run, so nothing is stopped before
		// then; stopping also hides the text by zeroing its alpha.
		if(text_tap_to_play != null)
		{
			StopCoroutine("AnimateTapToPlay");
			text_tap_to_play.animation.Stop();
			mgUnityUtils.getSafeSharedMaterial(text_tap_to_play).color = new Color(1,1,1,0);
		}

	}

	public void StartAnimation()
	{
		StartCoroutine("AnimateTapToPlay");
	}

	public void Start()
	{
		base.Start();

        Instance = this;

        GameData.Instance.ResetCamera();

		// With openTime at the maximum float, Time.time - openTime is hugely negative and below
		// 0.5. Touches therefore stay blocked after the splash until WaitOnScreenLoad records the
		// real time.
		openTime 		= 	Single.MaxValue;
		flagFirstFrame	= 	true;

        BaseCamera.GUIHolder.OpenStartMenu();
		
		enGameMusic.Instance.PlaySound ("Ambient\\Theme");
		
		GameData.Instance.mainScript.GetPrefabActor ('S');

		StartAnimation ();
	}
	
	IEnumerator AnimateTapToPlay()
	{	
		yield return new WaitForSeconds(1.0f);

        PF_mainMenu = mgUnityUtils.FindChild(this.gameObject, "PF_mainMenu");
		text_tap_to_play = mgUnityUtils.FindChild(PF_mainMenu , "text_tap_to_play");

        text_tap_to_play.animation.wrapMode = WrapMode.Loop;
        text_tap_to_play.animation.Play();
	}
	
	IEnumerator WaitOnScreenLoad()
	{	
		yield return new WaitForSeconds(1.0f);
		openTime = Time.time;
	}

	public bool IsLockedAfterSplash()
	{
		if( GameData.Instance.isRightAfterSplash )
		{
			if( (Time.time - openTime) < 0.5f )
			{
				return true;
			}
		}

		return false;
	}
	
	void Update()
	{
		// Starts the settle timer once, on the first Update after the splash.
		if( GameData.Instance.isRightAfterSplash && flagFirstFrame == true )
		{
			StartCoroutine( "WaitOnScreenLoad" );
			flagFirstFrame = false;
		}

		if(GameData.Instance.isGUILayerActive)
			return;

		if(GameData.Instance.input !=null)
		{			
			if(GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
			{
				bool openMenuFlag = true;
				
				//prevent auto select of first menu item on entry
				if( GameData.Instance.isRightAfterSplash )
				{
					if( (Time.time - openTime) < 0.5f)
					{
						openMenuFlag = false;
					}

				}
                
				//prevent opening 
                if (Menu_mainMenuLogic.Instance.MenuIsOpenedOrAboutToOpen())
				{
					openMenuFlag = false;
				}
				
                if (openMenuFlag)
				{
					// Clearing the splash flag stops the half-second check from applying on later
					// visits.
					GameData.Instance.isRightAfterSplash = false;

                    BaseCamera.LoadScreen(Constants.SCREEN_PACKAGE);
                    enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
				}
				
			}	
		}
	}
}
