// An idle animation between moves: the pieces it plays on and what it is
// (a type holding "Swamp" is for pieces stuck in a swamp).
public class MicroAnimation
{
	public char unitType;
	public string type;
	
	public MicroAnimation(char unitType, string type)
	{
		this.unitType = unitType;
		this.type = type;
	}
}
