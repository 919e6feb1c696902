// The behaviours of enAnimationType that take each branch of goAnimationEvents (always cast to int):
// the roll steps (the four directions: the piece moves one cell, in game and in the help demos),
// the camera's own clips, what makes an acorn go in the help demos (eaten, taken by the squirrel)
// and the attack after which a snake is full.
public enum enAnimationBehavior
{
	MOVE_ONLY = Constants.BEHAVIOR_UP,
	ROLL_MOVE = Constants.BEHAVIOR_DOWN,
	ROLL_AND_IGNITE = Constants.BEHAVIOR_LEFT,
	ROLL_IGNITE_MOVE = Constants.BEHAVIOR_RIGHT,
	WORLD_ANIMATION = Constants.BEHAVIOR_CAMERA,
	PRESS_IGNITE = Constants.BEHAVIOR_DIE,
	ROLL_PRESS_IGNITE = Constants.BEHAVIOR_WIN,
	ACTION_REDSTONE = Constants.BEHAVIOR_ATTACK
}
