/*
 * Tracks a move as it is selected, where -1 in every coordinate means nothing is selected. The
 * three predicates distinguish no selection, a source only, and both source and target. They read
 * only the coordinates, not behavior.
 */
using UnityEngine;

public class enMove : enBaseEntity
{
    public int sourceRow;
	
    public int sourceCol;
    
    public int targetRow;
	
    public int targetCol;
    
    public int behavior;
    
    public enMove()
    {
    	Clear();
    }
    
    /**
    * As Signification:
    * ALL: no moves
    */
    public void Clear()
    {
    	this.sourceRow = -1;
        this.sourceCol = -1;
        this.targetRow = -1;
        this.targetCol = -1;
        this.behavior = -1;
    }
    
    public bool IsCleared()
    {
    	if((this.sourceRow == -1) && (this.sourceCol == -1) && (this.targetRow == -1) && (this.targetCol == -1))
    		return true;
    	return false;
    }
    
    /// <summary>
    /// A half-set state, such as sourceRow set with sourceCol at -1, makes all three predicates
    /// false.
    /// </summary>
    public bool IsSourceSelected()
    {
    	if((this.sourceRow != -1) && (this.sourceCol != -1) && (this.targetRow == -1) && (this.targetCol == -1))
    		return true;
    	return false;
    }
    
    public bool IsSourceAndTargetSelected()
    {
    	if((this.sourceRow != -1) && (this.sourceCol != -1) && (this.targetRow != -1) && (this.targetCol != -1))
    		return true;
    	return false;
    }
}
