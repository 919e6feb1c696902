/*
 * Represents one board unit and its game rules. It is built either from a type character or from a
 * configuration string holding a type code and a two-character texture code. The type then fixes
 * its food-chain rank, movability, obstacle flag and interaction budget. It also fixes the lists
 * of types that can eat, trap, roll-kill, surround or stick it. Interaction queries check a type
 * against those lists, and CompareTo orders units by rank, row and column for sorting.
 */
using UnityEngine;
using System;

public class enBoardObject : enBaseEntity, IComparable<enBoardObject>
{
	public GameObject UnityGameObject;
	public goBoardObject scriptBoardObject;
	public goPlane scriptSurface;
	
	public char Type;
	
	/// <summary>
	/// First character of the texture code; TypeTextureOffset is its second character read as a
	/// single digit.
	/// </summary>
	public char TypeTexture;
	
	public int TypeTextureOffset;
	
	public int MoveCounter;
	
	public int PositionRow;
	
	public int PositionCol;
	
	public int MaxMovements;
	
	public int FoodChainOrder;
	
	public bool IsAlive;
	
	public bool IsStuck;
	
	public bool IsObstacle;

	/// <summary>
	/// Only 'K' starts with a budget of 1; every other type starts at Int32.MaxValue.
	/// </summary>
	public int RemainingInteractions;
	
	/// <summary>
	/// Interaction lists stay null for types that do not get them, and the query methods treat null
	/// as no match.
	/// </summary>
	public char[] TrappedBy;
	
	public char[] EattenBy;
	
	public char[] RollKilledBy;
	
	public char[] SurroundedBy;
	
	public char[] StuckBy;
	
	public char[] StepsOver;
	
	public bool isMovable;

    public enBoardObject(char c)
    {
    	// Clear sets IsAlive to false, so it must run before IsAlive is set to true.
    	Clear();
    	Type = c;
    	IsAlive = true;
		
		setFoodChainOrder();
		setGameLogicConfigurations();
    }

    /// <summary>
    /// Parses a configuration string, and "------" makes an empty '-' object. Otherwise the text is
    /// split at '_'. For example, "RCK_a2" gives Type '*', TypeTexture 'a' and TypeTextureOffset 2.
    /// A string with no '_', or with a non-digit second texture character, throws.
    /// </summary>
    public enBoardObject(string s)
    {
    	Clear();
    	IsAlive = true;
    	if(s.CompareTo("------") != 0)
    	{
    		string[] elems = s.Split('_');
    		string typeCode = elems[0];
			string textureCode = elems[1];
			
    		char t = fetchType(typeCode);
    		
    		Type = t;
    		TypeTexture = textureCode[0];
    		TypeTextureOffset = int.Parse(textureCode[1].ToString());
    		MaxMovements = 1;
    	}
    	else
    	{
    	    Type = '-';
    	}
		
		setFoodChainOrder();
		setGameLogicConfigurations();
    }
	
	/// <summary>
	/// Types not listed, such as '-', keep FoodChainOrder at its default of 0.
	/// </summary>
	private void setFoodChainOrder()
	{
		switch(Type)
		{
			case 'a': FoodChainOrder = Constants.FOODCHAIN_ACORN; break;
			case 'A': FoodChainOrder = Constants.FOODCHAIN_GOLDEN_ACORN; break;
			case 'B': FoodChainOrder = Constants.FOODCHAIN_BEAR; break;
			case 'G': FoodChainOrder = Constants.FOODCHAIN_ALLIGATOR; break;
			case 'M': FoodChainOrder = Constants.FOODCHAIN_SWAMP; break;
			case 'H': FoodChainOrder = Constants.FOODCHAIN_HOG; break;
			case 'S': FoodChainOrder = Constants.FOODCHAIN_SQUIRREL; break;
			case 's': FoodChainOrder = Constants.FOODCHAIN_SQUIRRELEVIL; break;
			case 'W': FoodChainOrder = Constants.FOODCHAIN_WOLF; break;
			case 'T': FoodChainOrder = Constants.FOODCHAIN_TRAP; break;
			case '^': FoodChainOrder = Constants.FOODCHAIN_TREE; break;
			case '*': FoodChainOrder = Constants.FOODCHAIN_ROCK; break;
			case 'P': FoodChainOrder = Constants.FOODCHAIN_PORCUPINE; break;
			case 'K': FoodChainOrder = Constants.FOODCHAIN_SNAKE; break;
		}
	}

	public void Clear()
	{
		MoveCounter = 0;
    	PositionCol = 0;
    	PositionRow = 0;
    	Type = '-';
    	IsAlive = false;
    }
	
	/// <summary>
	/// The lists are only assigned, never reset, so this must run once on a fresh object. 'K' gets
	/// its lists from the first test, which sits before the else-if chain whose 'P' branch is
	/// empty.
	/// </summary>
	private void setGameLogicConfigurations()
	{
		if(Type == 'K')
		{
			RollKilledBy = new char[]{'P'};
			EattenBy = new char[]{'H'};
		}
		
		if(Type == 'P')
		{
		}
		else if(Type == 'G')
		{
			RollKilledBy = new char[]{'P'};
			StepsOver = new char[]{'M'};
		}
		else if(Type == 'B')
		{
			RollKilledBy = new char[]{'P'};
			TrappedBy = new char[]{'T'};
			SurroundedBy = new char[]{'W'};
			EattenBy = new char[]{'G'};
			StuckBy = new char[]{'M'};
		}
		else if(Type == 'W')
		{
			RollKilledBy = new char[]{'P'};
			EattenBy = new char[]{'B', 'G'};
			StuckBy = new char[]{'M'};
			TrappedBy = new char[]{'T'};
		}
		else if(Type == 'H')
		{
			EattenBy = new char[]{'W', 'G'};
			StuckBy = new char[]{'M'};
			TrappedBy = new char[]{'T'};
		}
		else if(Type == 'S')
		{
			RollKilledBy = new char[]{'P'};
			EattenBy = new char[]{'W', 'H', 'G', 'K'};
			StuckBy = new char[]{'M'};
		}
		else if(Type == 's')
		{
			RollKilledBy = new char[]{'P'};
			EattenBy = new char[]{'W', 'H', 'G', 'K'};
			StuckBy = new char[]{'M'};
		}
		else if(Type == 'a')
		{
			EattenBy = new char[]{'S', 's', 'H'};
		}
		else if(Type == 'A')
		{
			EattenBy = new char[]{'S', 's', 'H'};
		}
		
		// Every type outside this list, including '-', counts as movable.
		if( (Type != '^') && (Type != '*') && (Type != 'T') && (Type != 'a') && (Type != 'M') && (Type != 'A') )
			isMovable = true;
		else
			isMovable = false;
		
		if(Type == 'M')
			IsObstacle = true;
		else
			IsObstacle = false;
		
		if(Type == 'K')
			RemainingInteractions = 1;
		else
			RemainingInteractions = Int32.MaxValue;
	}
	
	/// <summary>
	/// Only 'K' uses up interactions, and the count stops at 0.
	/// </summary>
	public void DecreaseRemainingInteractions()
	{
		if((Type == 'K') && (RemainingInteractions >= 1))
			RemainingInteractions--;
	}
	
	public bool IsTrappedBy(char c)
	{
		return checkInclusionInInteractionList(c, TrappedBy);
	}
	
	public bool IsStepsOver(char c)
	{
		return checkInclusionInInteractionList(c, StepsOver);
	}
	
	public bool IsEattenBy(char c)
	{
		return checkInclusionInInteractionList(c, EattenBy);
	}
	
	public bool IsRollKillBy(char c)
	{
		return checkInclusionInInteractionList(c, RollKilledBy);
	}
	
	public bool IsStuckBy(char c)
	{
		return checkInclusionInInteractionList(c, StuckBy);
	}
	
	private bool checkInclusionInInteractionList(char  c, char[] list)
	{
		if(list == null)
			return false;
			
		for(int i=0; i<list.Length; i++)
		{
			if(list[i] == c)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// In this class only 'B' gets a SurroundedBy list, so this is meant for 'B' objects; for other
	/// types the list is null.
	/// </summary>
	public char getSurroundedType()
	{
		return this.SurroundedBy[0]; // setting default animation to cover the first SurroundedBy
	}
	
	/// <summary>
	/// Maps each listed three-letter code to its type character; any other code gives '-'.
	/// </summary>
	private static char fetchType(string confType)
	{
		if(confType.CompareTo("SQR") == 0)
        	return 'S';
        if(confType.CompareTo("TRE") == 0)
        	return '^';
       	if(confType.CompareTo("TPP") == 0)
        	return 'T';
       	if(confType.CompareTo("ACN") == 0)
        	return 'a';
       	if(confType.CompareTo("ALG") == 0)
        	return 'G';
       	if(confType.CompareTo("BER") == 0)
        	return 'B';
       	if(confType.CompareTo("MSE") == 0)
        	return 's';
       	if(confType.CompareTo("HOG") == 0)
        	return 'H';
       	if(confType.CompareTo("ACG") == 0)
        	return 'A';
       	if(confType.CompareTo("RCK") == 0)
        	return '*';
       	if(confType.CompareTo("WLF") == 0)
        	return 'W';
       	if(confType.CompareTo("SWM") == 0)
        	return 'M';
       	if(confType.CompareTo("SNK") == 0)
        	return 'K';
		if(confType.CompareTo("PRC") == 0)
        	return 'P';
        	
        	return '-';
	}
	
	/// <summary>
	/// For example, an 'S' at row 2, column 5 that has moved once prints [S:2,5(1)].
	/// </summary>
	public override string ToString()
	{
		return "["+Type+":"+PositionRow+","+PositionCol+"("+MoveCounter+")]";
	}

	/// <summary>
	/// Sorts higher FoodChainOrder first, then the lower row, then the higher column. For example,
	/// two equal-rank units at (1,3) and (1,5) order as (1,5) then (1,3).
	/// </summary>
	public int CompareTo(enBoardObject obj)
	{
		if(this.FoodChainOrder != obj.FoodChainOrder)
			return obj.FoodChainOrder.CompareTo(this.FoodChainOrder);
		else
		{
			if(this.PositionRow != obj.PositionRow)
				return this.PositionRow.CompareTo(obj.PositionRow);
			else if(this.PositionCol != obj.PositionCol)
				return obj.PositionCol.CompareTo(this.PositionCol);
		}
		return 0;
	}
	
	/// <summary>
	/// Same parsing as the string constructor, but built through the char constructor. This
	/// conversion lets string literals fill enBoardObject arrays such as EmptyObjects.
	/// </summary>
	public static implicit operator enBoardObject(string s)
	{
		enBoardObject res = null;
		if(s.CompareTo("------") != 0)
    	{
    		string[] elems = s.Split('_');
    		string typeCode = elems[0];
			string textureCode = elems[1];
			
    		res = new enBoardObject(fetchType(typeCode));
    		
    		res.TypeTexture = textureCode[0];
    		res.TypeTextureOffset = int.Parse(textureCode[1].ToString());
    		res.MaxMovements = 1;
    	}
    	else
    	{
    	    res = new enBoardObject('-');
    	}
		return res;
	}
}
