/// <summary>
/// Pairs a help type, such as one of the FULL_ constants, with an array of window numbers.
/// </summary>
public class enHelpSequence
{
    public const int FULL_FOREST = 1;
    public const int FULL_SNOW = 2;
    public const int FULL_SWAMP = 3;
    public const int FULL_WILD_WEST = 4;
	public int type;
	
	public int[] windows;

    public enHelpSequence(int type, int[] windows)
    {
    	this.type = type;
    	this.windows = windows;
    }
}
