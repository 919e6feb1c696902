// The behaviours of enAnimationType that take each branch of goAnimationEvents (always cast to int):
// the roll steps (the four directions: the piece moves one cell, in game and in the help demos),
// the camera's own clips, what makes an acorn go in the help demos (eaten, taken by the squirrel)
// and the attack after which a snake is full.
public enum enAnimationBehavior
{
	/// <summary>
	/// The values are the Constants themselves, so an (int) cast compares directly with
	/// enAnimationType.behavior.
	/// </summary>
	ROLL_UP = Constants.BEHAVIOR_UP,
	ROLL_DOWN = Constants.BEHAVIOR_DOWN,
	ROLL_LEFT = Constants.BEHAVIOR_LEFT,
	ROLL_RIGHT = Constants.BEHAVIOR_RIGHT,
	CAMERA = Constants.BEHAVIOR_CAMERA,
	DIE = Constants.BEHAVIOR_DIE,
	WIN = Constants.BEHAVIOR_WIN,
	ATTACK = Constants.BEHAVIOR_ATTACK
}
