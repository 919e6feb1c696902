using UnityEngine;

// The one source of input: the first touch of this frame, or null when there is none.
public class PxInputManager
{
	static Vector2 initialPosition;

	public static PxInputData GetInput()
	{
		if (Input.touchCount == 0)
			return null;

		Touch touch = Input.GetTouch(0);
		if (touch.phase == TouchPhase.Began)
			initialPosition = touch.position;

		PxInputData data = new PxInputData();
		data.InputPosition = touch.position;
		data.InitialInputPosition = initialPosition;
		data.InputTouchPhase = touch.phase;
		return data;
	}
}
