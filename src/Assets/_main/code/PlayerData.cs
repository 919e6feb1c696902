using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

#region Element Classes


/* @1 Player Score in Level
 * This class will have several functionalities.
 * 
 * 	1. Store It's own data
 * 	2. Operate Operations. Like accepting the current Best score updating. Comparing two equal packageId,levelId but different steps etc.
 * 
 * */
public class dtLevelScore : IComparable<dtLevelScore>
{

	/// <summary>
	/// Only packageId and levelId take part in ordering; steps and stars do not.
	/// </summary>
	public int packageId, levelId;
	public int steps;
	public int stars;

	// Constructor
	public dtLevelScore(int packageId,int levelId)
		{
			this.packageId = packageId;
			this.levelId = levelId;
		}
		
	// Comparison
	public int CompareTo(dtLevelScore obj) {
		if (this.packageId != obj.packageId) return this.packageId.CompareTo(obj.packageId);
		if (this.levelId != obj.levelId) return this.levelId.CompareTo(obj.levelId);
		return (0);
	}
}

/* @2	Player Score by package
 * 
 * */
		
public class dtPackageScore
{
	public int packageId;
	
	// Stars in each level
	public int[] stars;
	 
	
	// Total stars earned / total stars available
	public int totalStarsEarned;
	public int totalStarsAvailable;
	
	// @8 Collect Coin When all filled in the book
	public int coin;
	public int completeLevelCount;
	
	// Num of levels in package
	public int numOfLevelsInPackage;
	
	// Relic status for achieving the most stars
	public bool HasRelic;
	
	// Relic progress
	public float progressRelic;
		
	// Unlock progress (0~1)
	public float progressNextPackage;
	
	// Has next package
	public bool HasNextPackage;
	
	// Next Package is opened or not
    public bool NextPackageIsOpen;
		
	// @9 Page lock / opened status display
	public int[] PageLockStatus;			// 2 Pages

    
    /// <summary>
    /// Saves the whole array after each single change. An out-of-range pageId throws before
    /// anything is saved.
    /// </summary>
    public void UpdatePageLockStatus(int pageId, int status) {
        PageLockStatus[pageId] = status;

        // ----------------------------------
        // Save state
        // ----------------------------------
        	GameData.Instance.DatabaseManager.SavePageLockStatus(packageId, PageLockStatus);
        
        // ----------------------------------
        // Debug
        // ----------------------------------
        if (PageLockStatus[pageId] == Constants.PAGE_STATUS_ANIMATING)
            PxLogger.Log("** ANIMATE UNLOCK PAGE: pkg-" + packageId + ", page-" + pageId + ", lock-" + status);
        if (PageLockStatus[pageId] == Constants.PAGE_STATUS_OPENED)
            PxLogger.Log("** OPENED PAGE: pkg-" + packageId + ", page-" + pageId + ", lock-" + status);
        
    }
	
	/// <summary>
	/// Page 0's status stands for the whole package.
	/// </summary>
	public int GetPackageStatus()
	{
		return (PageLockStatus[0]);
	}
			
	public bool IsWaitingAnimationLevelMenu()
	{
		// Loop internal and see if any of the animating
		for (int p=0 ; p<PageLockStatus.Length ; p++)
		{
			if (PageLockStatus[p]==Constants.PAGE_STATUS_ANIMATING)
			{
				return(true);
			}
						
		}
		
		return(false);
	}
	
	/// <summary>
	/// Only page 0 is checked, unlike the level menu check, which scans every page.
	/// </summary>
	public bool IsWaitingAnimationPackageMenu()
	{
		PxLogger.Log(packageId + " PageLockStatus[0]:" + PageLockStatus[0]);
		
		if ( PageLockStatus[0] == Constants.PAGE_STATUS_ANIMATING)
		{
			return(true);
		}
		return(false);
	}
	
	/// <summary>
	/// Levels count from 1 across pages. With { 18, 18 }, level 18 maps to page 0 and level 19 to
	/// page 1.
	/// </summary>
	public int getPageStatusByLevelId(int packageId, int level)
	{
		int Max = 0;
			
		for (int Page=0 ; Page<Constants.LEVELS_PAGES.Length; Page++)
		{
			Max+= Constants.LEVELS_PAGES[packageId-1][Page];
				
			if (level <=Max)
			{
				return(PageLockStatus[Page]);
			}
				
		}
			
		return(Constants.PAGE_STATUS_LOCKED);
	}
}


/* @3 Data Class miscellaneous items
 * 
 * */
public struct dtPlayerScoreKey : IComparable<dtPlayerScoreKey>
{
	public int PackageId;
	public int LevelId;
	
	public dtPlayerScoreKey (int PackageId, int LevelId)
	{
		this.PackageId = PackageId;
		this.LevelId = LevelId;
	}
	
	public int CompareTo(dtPlayerScoreKey other)
	{
		if (this.PackageId != other.PackageId) {
			return	this.PackageId.CompareTo (other.PackageId);
		}
		return ( this.LevelId.CompareTo(other.LevelId) );
	}
}

public class dtSummarizedScore
{	
	public int totalStarsEarned;
	public int totalStarsAvailable;
	public int completeLevelCount;
}

/* @4 Player Score Object
 * 	This data structure contains all the score data about the player, from package to level.
 * */

public class dtPlayerScore
{
	// Sorted list for the data storage
	// The key is the dtPlayerScoreKey to consist of PackageId + LevelId
	// Whichever the case the sorted list will still sort so we shouldnt have any trouble selecting it by index.
	public System.Collections.Generic.SortedList<dtPlayerScoreKey,dtLevelScore> score;
	
	// Player Score by Package sorted by package id
	// The key is the dtPlayerScoreKey with LevelId equal to 0
	public System.Collections.Generic.SortedList<dtPlayerScoreKey,dtPackageScore> packageScore;
	
	// Getters and Setters
	
	/*
	 * dtPackageScore GetPackage (int packageId)
	 * 
	 * @Input packageId
	 * @Output dtPackageScore
	 */
	public dtPackageScore GetPackage (int packageId) {
		// Returns null when the package has no entry; callers must check.
		dtPlayerScoreKey thisKey = new dtPlayerScoreKey (packageId, 0);
		
		if (packageScore.ContainsKey (thisKey)) {
			return this.packageScore [thisKey];	
		}
		return (null);
	}
	
	public void Print()
	{
	PxLogger.Append("DATABASE");
		foreach (KeyValuePair<dtPlayerScoreKey,dtLevelScore> item in score)
		{
		PxLogger.Append(item.Value.packageId + "/" + item.Value.levelId + ":" + item.Value.steps);
		}
        PxLogger.Flush();
	}
	
	public void PrintPackages()
	{
		PxLogger.Append("DATABASE-Packages");
		foreach (KeyValuePair<dtPlayerScoreKey,dtPackageScore> item in packageScore)
		{
			PxLogger.Append("package:" + item.Key.PackageId + "/");
			PxLogger.Append("stars:" + item.Value.totalStarsEarned + "out of " + item.Value.totalStarsAvailable);
			PxLogger.Append("openedNextPackage:" + item.Value.NextPackageIsOpen);
			string tmpPgLockStatus = "";
			for (int j = 0; j < item.Value.PageLockStatus.Length; j++) {
				tmpPgLockStatus += item.Value.PageLockStatus[j].ToString() + ",";
			}
			PxLogger.Append("PageLockStatus:" + tmpPgLockStatus);
		}
		PxLogger.Flush();
	}
}
		
#endregion
