/*
 * Keeps an undo history of GameData.Instance.Matrix.SortedBoardObjects as a fixed ring of
 * snapshots. Push copies each unit's position, counters and alive/stuck state into the next slot,
 * overwriting the oldest when full, and keeps GameData's move counter in step. Pop drops the
 * newest snapshot and restores the one before it. The restore rebuilds the grid and resets each
 * placed unit's visuals between MicroAnimationsManager End and Begin. Snapshots are matched to
 * units by list index, so the sorted list must keep the same order and length between Push and
 * Pop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class enMatrixHistory
{
	/// <summary>
	/// Every slot is filled up front with MAX_GAME_UNITS items, so Push writes by index without
	/// allocating. The sorted list may therefore hold at most that many units.
	/// </summary>
	public List<enMatrixHistoryItem>[] HistoryBoardObjects;
    
    /// <summary>
    /// Slot of the oldest snapshot; Count is how many consecutive slots from here hold valid
    /// snapshots.
    /// </summary>
    private int ixBegin;
    
    private int Count;

    public enMatrixHistory()
    {
    	HistoryBoardObjects = new List<enMatrixHistoryItem>[Constants.MAX_HISTORY_CAPACITY];
    	
    	for(int i=0; i<Constants.MAX_HISTORY_CAPACITY; i++)
    	{
    		HistoryBoardObjects[i] = new List<enMatrixHistoryItem>(Constants.MAX_GAME_UNITS);
			for(int j=0; j<Constants.MAX_GAME_UNITS; j++)
    		{
    			enMatrixHistoryItem itm = new enMatrixHistoryItem();
    			itm.Clear();
    			HistoryBoardObjects[i].Add(itm);
			}
		}
    }
    
    public void Clear()
    {
    	for(int i=0; i<HistoryBoardObjects.Length; i++)
    	{
    		for(int j=0; j<Constants.MAX_GAME_UNITS; j++)
    		{
				this.HistoryBoardObjects[i][j].Clear();
			}
		}
		this.ixBegin = 0;
        this.Count = 0;
    }

    public void Push()
    {
        // The first snapshot after Clear is the starting state and resets the move count; each
        // later one counts as a move.
        if(this.Count != 0)
        {
        	GameData.Instance.NumOfMoves++;
		}
		else
		{
			GameData.Instance.NumOfMoves = 0;
		}
    	// With a capacity of 5, ixBegin 0 and Count 5, ix wraps to 0. Count stays 5 and ixBegin
    	// moves to 1, so the oldest snapshot is overwritten.
    	int ix = (this.ixBegin + this.Count) % Constants.MAX_HISTORY_CAPACITY;

        if (this.Count < Constants.MAX_HISTORY_CAPACITY)
            this.Count++;
        else
            this.ixBegin = (this.ixBegin + 1) % Constants.MAX_HISTORY_CAPACITY;


        for (int i = 0; i < GameData.Instance.Matrix.SortedBoardObjects.Count; i++)
        {
        	this.HistoryBoardObjects[ix][i].Clear();
        	enBoardObject currBO = GameData.Instance.Matrix.SortedBoardObjects[i];
        	// Type is stored, but StartLevel does not restore it.
        	this.HistoryBoardObjects[ix][i].Type = currBO.Type;
        	this.HistoryBoardObjects[ix][i].MoveCounter = currBO.MoveCounter;
        	this.HistoryBoardObjects[ix][i].MaxMovements = currBO.MaxMovements;	
        	this.HistoryBoardObjects[ix][i].PositionCol = currBO.PositionCol;
        	this.HistoryBoardObjects[ix][i].PositionRow = currBO.PositionRow;
        	this.HistoryBoardObjects[ix][i].IsAlive = currBO.IsAlive;
        	this.HistoryBoardObjects[ix][i].IsStuck = currBO.IsStuck;
			this.HistoryBoardObjects[ix][i].RemainingInteractions = currBO.RemainingInteractions;
        }
    }
    
    public void Pop()
    {
        // Count stays at least 1, so the first snapshot is kept and further pops keep restoring
        // it.
        if (Count > 1)
            Count--;

        // Index of the newest remaining snapshot. With ixBegin 3 and Count 4, Count drops to 3 and
        // ix is 5, the state before the newest push in slot 6.
        int ix = (this.ixBegin + this.Count - 1) % Constants.MAX_HISTORY_CAPACITY;
        GameData.Instance.NumOfMoves--;
        if(GameData.Instance.NumOfMoves < 0)
        	GameData.Instance.NumOfMoves = 0;
        
		
        MicroAnimationsManager.Instance.End();
        StartLevel(ix);
        MicroAnimationsManager.Instance.Begin();
    }
 
    private void StartLevel( int idx)
    {
        int i;
        // Grid cells are reset to empty, so only alive units are put back and dead units stay off
        // the grid.
        GameData.Instance.Matrix.Clear(); // remove all items

        GameData.Instance.AnimationsManager.WorldAnimations.Clear();
        MicroAnimationsManager.Instance.Refresh();
        for (i = 0; i < GameData.Instance.Matrix.SortedBoardObjects.Count; i++)
        {
        	int row = this.HistoryBoardObjects[idx][i].PositionRow;
			int col = this.HistoryBoardObjects[idx][i].PositionCol;
        	
            GameData.Instance.Matrix.SortedBoardObjects[i].IsAlive = this.HistoryBoardObjects[idx][i].IsAlive;
            
            if(this.HistoryBoardObjects[idx][i].IsAlive == true)
            {
            	GameData.Instance.Matrix.SortedBoardObjects[i].IsStuck = this.HistoryBoardObjects[idx][i].IsStuck;
            	GameData.Instance.Matrix.SortedBoardObjects[i].MoveCounter = this.HistoryBoardObjects[idx][i].MoveCounter;
            	GameData.Instance.Matrix.SortedBoardObjects[i].MaxMovements = this.HistoryBoardObjects[idx][i].MaxMovements;	
            	GameData.Instance.Matrix.SortedBoardObjects[i].PositionCol = col;
            	GameData.Instance.Matrix.SortedBoardObjects[i].PositionRow = row;			
				GameData.Instance.Matrix.SortedBoardObjects[i].RemainingInteractions = this.HistoryBoardObjects[idx][i].RemainingInteractions;
            
            	// An obstacle is placed only if its cell is still empty, so a unit already in that
            	// cell keeps it. Non-obstacles overwrite whatever is there.
            	if( !GameData.Instance.Matrix.SortedBoardObjects[i].IsObstacle ||
            		( GameData.Instance.Matrix.SortedBoardObjects[i].IsObstacle && 
            		  GameData.Instance.Matrix.BoardObjects[row][col].Type == '-'
            		) 
            	  )
            	{
                	GameData.Instance.Matrix.BoardObjects[row][col] = GameData.Instance.Matrix.SortedBoardObjects[i]; // settings pointers
                	
                	if(GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject != null)
                	{
                		GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.Enable();
                		GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.UpdateTransformPosition();
					}
            	}
            	
            	// The visual reset applies to whichever object now occupies the cell, which can be
            	// a different unit when an obstacle was not placed.
            	if(GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject != null)
            	{
            		if(GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.mgMicroAnimations != null)
            		{
                		GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.mgMicroAnimations.animationPhase = 0;
                	}
                	if(GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.mgAnimations != null)
            		{
            			GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.mgAnimations.RollAnimations.Clear();
					}
            		GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.ClearTextureOffset();
					GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.ClearScale();
            		GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.UpdateTransformPosition();
                	GameData.Instance.Matrix.BoardObjects[row][col].scriptBoardObject.RefreshTextureOffset();
				}
			}
        }
    }
    
    public void PrintHistory()
    {
    	PxLogger.Log("bix = "+ixBegin+", Count = "+Count);
    	string str = "";
    	for(int i=0; i<Count; i++)
    	{
    		int slot = (ixBegin+i)%Constants.MAX_HISTORY_CAPACITY;
    		str += "**"+slot+"**,";
    		for(int j=0; j<HistoryBoardObjects[slot].Count; j++)
    		{
    			str += HistoryBoardObjects[slot][j].ToString();
			}
		}
		PxLogger.Append(str);
        PxLogger.Flush();
    }
}
    
/// <summary>
/// Holds the subset of enBoardObject fields that Push copies and StartLevel restores.
/// </summary>
public class enMatrixHistoryItem
{
	
	public char Type;
	
	public int MoveCounter;
	
	public int MaxMovements;
	
	public int PositionRow;
	
	public int PositionCol;
	
	public bool IsAlive;
	
	public bool IsStuck;

	public int RemainingInteractions;
	
	public enMatrixHistoryItem()
	{
	}
	
	public void Clear()
	{
		Type = '-';
		MoveCounter = 0;
		PositionCol = 0;
		PositionRow = 0;
		MaxMovements = 0;
		IsAlive = false;
		IsStuck = false;
		// Matches the starting budget of every type except 'K'.
		RemainingInteractions = Int32.MaxValue;
	}
	
	public override string ToString()
	{
		return "["+Type+":"+PositionRow+","+PositionCol+"("+MoveCounter+")]";
	}

}
