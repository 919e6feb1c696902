// The behaviours that the help demos (mgHelpWindows) give their animations, by what each demo shows.
public class enBoardAnimationType
{
	/// <summary>
	/// The same numbers as Constants.BEHAVIOR_*, so these values can go straight into
	/// enAnimationType.behavior and resolve through Name.
	/// </summary>
	public const int RollUp = Constants.BEHAVIOR_UP;				// a roll step
	public const int RollDown = Constants.BEHAVIOR_DOWN;
	public const int RollLeft = Constants.BEHAVIOR_LEFT;
	public const int RollRight = Constants.BEHAVIOR_RIGHT;
	public const int RollStop = Constants.BEHAVIOR_STOP;			// the roll stops
	public const int Die = Constants.BEHAVIOR_DIE;				// eaten
	public const int Attack = Constants.BEHAVIOR_ATTACK;			// eats, traps, pricks (direction: of the hog and porcupine)
	public const int SwampSplash = Constants.BEHAVIOR_SWAMP_DURING_ROLL;	// the swamp splashes
	public const int Trapped = Constants.BEHAVIOR_TRAPPED;		// caught in the trap
	public const int Eat = Constants.BEHAVIOR_EAT;			// eats an acorn
	public const int Sad = Constants.BEHAVIOR_SAD;			// the squirrel lost its golden acorn
	public const int Win = Constants.BEHAVIOR_WIN;			// the squirrel takes the golden acorn
	public const int RollDie = Constants.BEHAVIOR_ROLL_DIE;	// pricked by a rolling porcupine
}
