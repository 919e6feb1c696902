/*
 * Holds the PrefabResolutionLoader components on its own GameObject and opens menus by matching
 * substrings of each loader's pfName. At start it calls LoadResource on loaders for the in-game,
 * level-complete, level-failed, level and package menus. The public Open and Show methods only set
 * a request flag. The next Update walks the loaders, enables each disabled match or calls Restart
 * on an enabled one, and then clears the flag. The Close methods destroy entries of the static
 * PrefabResolutionLoader.Currents list, and LoadRateWindow instantiates a prefab from Resources.
 */
using UnityEngine;
using System;

public class GUIHolder : MonoBehaviour
{
	private bool OpenLevelCompleteMenuRequested = false;
	private bool OpenLevelFailedMenuRequested = false;
	private bool OpenPauseMenuRequested = false;
	private bool InGameMenuShowRequested = false;
	private bool OpenLevelMenuRequested = false;
	private bool OpenPackageMenuRequested = false;
	private bool OpenStartMenuRequested = false;
	/// <summary>
	/// Filled once in Start from this GameObject only, so loaders added later are never matched by
	/// Update.
	/// </summary>
	private PrefabResolutionLoader[] scripts;

	// Use this for initialization
	void Start ()
	{
		scripts = gameObject.GetComponents<PrefabResolutionLoader>();
		
		for (int i = 0; i < scripts.Length; i++) 
		{
			// Contains is a case-sensitive ordinal substring test, so a name holding two of these
			// tags gets LoadResource twice; names with "Menu_main" are not loaded here, only
			// enabled or restarted in Update.
			if(scripts[i].pfName.Contains("Menu_inGame"))
			{
				scripts[i].LoadResource();
			}
			
			if(scripts[i].pfName.Contains("Menu_levelComplete"))
			{
				scripts[i].LoadResource();
			}
			
			if(scripts[i].pfName.Contains("Menu_levelFailed"))
			{
				scripts[i].LoadResource();
			}
			
			if(scripts[i].pfName.Contains("Menu_levelMenu"))
			{
				scripts[i].LoadResource();
			}
			
			if(scripts[i].pfName.Contains("Menu_packageMenu"))
			{
				scripts[i].LoadResource();
			}

		}
	}

	void Update ()
	{
		// Each flag is checked every frame in this fixed order, so several requests set in one
		// frame are all handled in that frame.
		if(OpenLevelCompleteMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_levelComplete"))
				{
					// A disabled loader is switched on; one already enabled is restarted instead,
					// so a repeated request re-opens the menu rather than doing nothing.
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				// The flag is cleared inside the loop, but the loop still visits every loader;
				// with zero loaders the loop body never runs and the flag stays set.
				OpenLevelCompleteMenuRequested = false;
			}
		}
		
		if(OpenStartMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_main"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				OpenStartMenuRequested = false;
			}
		}
		
		if(OpenLevelFailedMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_levelFailed"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
			   OpenLevelFailedMenuRequested = false;
			}
		}

		if(InGameMenuShowRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				// Names containing "Pause" are excluded, so the pause loader, which the next block
				// matches via "Menu_inGame_Pause", is left alone here.
				if(scripts[i].pfName.Contains("Menu_inGame") && !scripts[i].pfName.Contains("Pause"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				InGameMenuShowRequested = false;
			}
		}

		if(OpenPauseMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_inGame_Pause"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				OpenPauseMenuRequested = false;
			}
		}
		
		if(OpenLevelMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_levelMenu"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				OpenLevelMenuRequested = false;
			}
		}
		
		if(OpenPackageMenuRequested)
		{
			for (int i = 0; i < scripts.Length; i++) 
			{
				if(scripts[i].pfName.Contains("Menu_packageMenu"))
				{
					if(!scripts[i].enabled)
						scripts[i].enabled = true;
					else
						scripts[i].Restart();
				}
				OpenPackageMenuRequested = false;
			}
		}
	}

	public void ShowInGameMenu()
	{
		InGameMenuShowRequested = true;
	}
	
	public void OpenPauseMenu()
	{
		OpenPauseMenuRequested = true;
	}
	
	public void OpenLevelCompleteMenu()
	{
		OpenLevelCompleteMenuRequested = true;
	}
	
	public void OpenLevelFailedMenu()
	{
		OpenLevelFailedMenuRequested = true;
	}
	
	public void OpenLevelsMenu()
	{
		OpenLevelMenuRequested = true;
	}
	
	public void OpenPackageMenu()
	{
		OpenPackageMenuRequested = true;
	}
	
	public void OpenStartMenu()
	{
		OpenStartMenuRequested = true;
	}
	
	public void CloseAllGUIElements()
	{
		// Every entry in the shared static list is passed to Destroy unless its gameObject is
		// null; the list itself is not cleared here.
		for (int i = 0; i < PrefabResolutionLoader.Currents.Count; i++) 
		{
			if(PrefabResolutionLoader.Currents[i].gameObject != null)
				Destroy(PrefabResolutionLoader.Currents[i]);
		}
	}

	public void CloseOtherGUIElements(GameObject go)
	{
		for (int i = 0; i < PrefabResolutionLoader.Currents.Count; i++) 
		{
			// Same as CloseAllGUIElements, but skips entries whose gameObject is go, so the
			// caller's own GUI survives.
			if(PrefabResolutionLoader.Currents[i].gameObject != null && PrefabResolutionLoader.Currents[i].gameObject != go)
				Destroy(PrefabResolutionLoader.Currents[i]);
		}
	}
	
	public void LoadRateWindow()
	{
		// The path is relative to a Resources folder and the cast assumes the asset is a
		// GameObject; the new instance is not kept by this class.
		GameObject gamecell = (GameObject)Resources.Load("Rate/RateParent");
		
		GameObject g = (GameObject)Instantiate(gamecell);
	}
}
