// The behaviours that the help demos (mgHelpWindows) give their animations, by what each demo shows.
public class enBoardAnimationType
{
	public const int DohopUp = Constants.BEHAVIOR_UP;				// a roll step
	public const int DohopDown = Constants.BEHAVIOR_DOWN;
	public const int DohopLeft = Constants.BEHAVIOR_LEFT;
	public const int DohopRight = Constants.BEHAVIOR_RIGHT;
	public const int DohideDown = Constants.BEHAVIOR_STOP;			// the roll stops
	public const int DohideUp = Constants.BEHAVIOR_DIE;				// eaten
	public const int Transform = Constants.BEHAVIOR_ATTACK;			// eats, traps, pricks (direction: of the hog and porcupine)
	public const int HiddenSmoke = Constants.BEHAVIOR_SWAMP_DURING_ROLL;	// the swamp splashes
	public const int Disappear = Constants.BEHAVIOR_TRAPPED;		// caught in the trap
	public const int DestroyUp = Constants.BEHAVIOR_EAT;			// eats an acorn
	public const int DestroyDown = Constants.BEHAVIOR_SAD;			// the squirrel lost its golden acorn
	public const int DestroyLeft = Constants.BEHAVIOR_WIN;			// the squirrel takes the golden acorn
	public const int DestroyRight = Constants.BEHAVIOR_ROLL_DIE;	// pricked by a rolling porcupine
}
