using UnityEngine;

// One touch as the game reads it: where it is, where it began, and its phase.
public class PxInputData
{
	public Vector2 InputPosition;
	public Vector2 InitialInputPosition;
	public TouchPhase InputTouchPhase;
}
