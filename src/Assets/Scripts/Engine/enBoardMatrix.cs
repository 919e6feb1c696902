/*
 * Holds the board state: a grid of board objects indexed by row and column, a sorted list of all
 * units and a list of obstacles. Helpers find the first 'S' unit, and poll, count or stop the
 * per-object animation players. Others log the grid or the list through PxLogger, and reset the
 * grid from a shared empty template.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class enBoardMatrix : enBaseEntity
{
	/// <summary>
	/// Grid indexed [row][col]. The constructor does not create it, so it must be assigned before
	/// PrintBoard or Clear.
	/// </summary>
	public enBoardObject [][] BoardObjects;	
	public enSurface Surface;
   	/// <summary>
   	/// Grid cells and entries here can refer to the same objects, so changes made through one are
   	/// seen through the other.
   	/// </summary>
   	public List<enBoardObject> SortedBoardObjects;
    public List<enBoardObject> BoardObstacles;
    public int [] scoreDef;
    public char [] helpTypes;
    public int helpEndingGameStatus;
    
    public enBoardMatrix()
    {
    	SortedBoardObjects = new List<enBoardObject>(Constants.MAX_GAME_UNITS);
    	BoardObstacles = new List<enBoardObject>(Constants.MAX_GAME_UNITS);
    }
    
    /// <summary>
    /// Six rows by eight columns of "------" strings. The implicit string conversion of
    /// enBoardObject turns each into an object with Type '-'. These instances are created once and
    /// shared.
    /// </summary>
    public static enBoardObject [][] EmptyObjects = new enBoardObject[][] 
    {
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"},
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"},
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"},
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"},
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"},
       new enBoardObject[] {"------", "------", "------", "------", "------", "------", "------", "------"} 
   };
    
    /// <summary>
    /// Returns the first 'S' unit in sorted order, or null when none is present.
    /// </summary>
    public enBoardObject GetSquirrel()
    {
    	for(int j = 0; j<SortedBoardObjects.Count; j++)
            if( (this.SortedBoardObjects[j].Type == 'S') )
                 return SortedBoardObjects[j];
        return null;
    }
    
    public bool checkActiveAnimations()
    {
        for(int i=0; i<this.SortedBoardObjects.Count; i++)
       	{
			if(this.SortedBoardObjects[i] == null)
				continue;
     		if(this.SortedBoardObjects[i].scriptBoardObject == null)
				continue;
			
			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations == null)
				continue;
			

			// Returns at the first object whose animation player is playing; entries without a
			// script or player are skipped.
			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations.isPlaying() == true)
				return true;
		}
		return false;
    }
    
    public int countActiveAnimationsOnAliveObjects()
    {
    	int count = 0;
        for(int i=0; i<this.SortedBoardObjects.Count; i++)
       	{
			if(this.SortedBoardObjects[i] == null)
				continue;
     		if(this.SortedBoardObjects[i].scriptBoardObject == null)
				continue;
			
			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations == null)
				continue;
			
			// Liveness is read from the object the script points to, not from the list entry
			// itself.
			if(this.SortedBoardObjects[i].scriptBoardObject.boardObject.IsAlive == false)
				continue;

			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations.isPlaying() == true)
				count++;
		}
		return count;
    }
    
    
    public void StopAllAnimations()
    {
        for(int i=0; i<this.SortedBoardObjects.Count; i++)
       	{
			if(this.SortedBoardObjects[i] == null)
				continue;
     		if(this.SortedBoardObjects[i].scriptBoardObject == null)
				continue;
			
			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations == null)
				continue;
			

			if(this.SortedBoardObjects[i].scriptBoardObject.mgAnimations.isPlaying() == true)
			{
				// The shared world animation queue is cleared each time a playing object is found,
				// before that object's own animations are stopped.
				GameData.Instance.AnimationsManager.WorldAnimations.Clear();
				this.SortedBoardObjects[i].scriptBoardObject.mgAnimations.StopAnimations();
			}
		}
    }
    
    public void PrintSortedBoardObjectsList()
    {
    	PxLogger.Append("PRINT SORTED OBJECTS LIST");
    	string s = "";
    	for(int i=0; i<SortedBoardObjects.Count; i++)
        {
        	s += SortedBoardObjects[i].ToString();
		}
		PxLogger.Append(s);
		PxLogger.Flush();
    }
    
    public void PrintBoard()
   	{
    	PxLogger.Append("PRINT BOARD");
    	for(int i=0; i<BoardObjects.Length; i++)
        {
        	string s = "";
    		for(int j=0; j<BoardObjects[i].Length; j++)
        	{
        		s += BoardObjects[i][j].ToString();
			}
			PxLogger.Append(s);
		}
		PxLogger.Flush();
    }
    
    /// <summary>
    /// Each cell gets the shared empty instance at the same position. BoardObjects must therefore
    /// fit within the 6 by 8 template, or the index goes out of range.
    /// </summary>
    public void Clear()
    {
    	for(int i=0; i<BoardObjects.Length; i++)
        {
    		for(int j=0; j<BoardObjects[i].Length; j++)
        	{
        		BoardObjects [i][j] = EmptyObjects[i][j];
			}
		}
    }
}
