/*
 * Pans this object across a level map with touch input, then adds a short glide after a swipe.
 * Each frame it writes the input and a raycast result into GameData, where goLevelMark and the
 * popups read them. While the finger moves, the object follows the drag inside the Constants
 * border box, and the last few per-frame shift lengths are kept. On release, a swipe longer than
 * the threshold glides in one direction. The glide's length and time come from the average kept
 * shift and play as a generated clip on the Animation component.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainLevelMenu: MonoBehaviour
{

// ----------------------------------------------
    private const int QUEUE_SIZE = 5;

    /// <summary>
    /// Index 0 is used at an average shift of 0 and index 1 at 1. Faster drags glide farther (0.1
    /// to 0.2 units) in less time (0.15 to 0.08 s).
    /// </summary>
    private float[] animationDuration = {0.15f, 0.08f};
    private float[] animationDistance = {0.1f, 0.2f};

    private Animation animations;
    private AnimationClip anmCameraMove;
    private Vector3 startPos;
    private Vector3 screenPos;
    /// <summary>
    /// Filled on Moved, cleared on Began, drained by getQueueAverage on Ended.
    /// </summary>
    private Queue<float> moveDistanceQueue;
// ----------------------------------------------

	// Use this for initialization
	void Start ()
	{
        moveDistanceQueue = new Queue<float>();

        animations = GetComponent<Animation>();
        anmCameraMove = new AnimationClip();

        GameData.Instance.DatabaseManager.LoadPlayerScore();
	}
	
    private void StartCameraMovementAnimation (float time, float targetX, float targetY)
    {
        // One clip object is reused, so the previous glide's curves are removed first.
        anmCameraMove.ClearCurves();

        Vector3 cameraPos = transform.position;

        AnimationCurve ax = AnimationCurve.Linear(0, cameraPos.x, time, targetX);
        AnimationCurve ay = AnimationCurve.Linear(0, cameraPos.y, time, targetY);
        // Z keeps its current value, so the glide stays in the XY plane.
        AnimationCurve az = AnimationCurve.Linear(0, cameraPos.z, time, cameraPos.z);

        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.x", ax);
        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.y", ay);
        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.z", az);

        // The clip is registered under a fixed name and played at once; isMoving reports true
        // until it ends.
        animations.AddClip(anmCameraMove, "anmCameraMove");
        animations.Play("anmCameraMove");
    }
	
	// Update is called once per frame
	void Update ()
	{
		// Stored before HandleScrolling runs; the ray uses only the screen x and y of the input.
		GameData.Instance.input = PxInputManager.GetInput();
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(GameData.Instance.input.InputPosition.x, 
                                                           GameData.Instance.input.InputPosition.y));
		RaycastHit hit;
        GameData.Instance.inputRaycastResult = Physics.Raycast(ray, out hit);
        GameData.Instance.inputRaycastHit = hit;

        HandleScrolling();
	}

    public void HandleScrolling ()
    {
        PxInputData data = GameData.Instance.input;

        // startPos marks the gesture origin for the release test, while screenPos tracks the last
        // sample for per-move deltas.
        if (data.InputTouchPhase == TouchPhase.Began)
        {
            // Start position
            startPos = new Vector3(data.InputPosition.x, 
                                   data.InputPosition.y, 
                                   0f);

            screenPos = new Vector3(data.InputPosition.x, 
                                    data.InputPosition.y, 
                                    0f);

            moveDistanceQueue.Clear();
        }
        else if (data.InputTouchPhase == TouchPhase.Moved)
        {
            // Move the camera   
            Vector3 newScreenPos = new Vector3(data.InputPosition.x, 
                                               data.InputPosition.y, 
                                               0f);

            Vector3 worldShift = Camera.main.ScreenToWorldPoint(newScreenPos) - 
                                 Camera.main.ScreenToWorldPoint(screenPos);

            // Negated so the map follows the finger: dragging right moves the camera left.
            worldShift *= -1;

            float clampedX = transform.position.x + worldShift.x;
            float clampedY = transform.position.y + worldShift.y;

            clampedX = Mathf.Clamp(clampedX, Constants.BORDER_LEFT, Constants.BORDER_RIGHT);
            clampedY = Mathf.Clamp(clampedY, Constants.BORDER_DOWN, Constants.BORDER_UP);
            
            moveDistanceQueue.Enqueue(worldShift.magnitude);

            if (moveDistanceQueue.Count == QUEUE_SIZE)
            {
                moveDistanceQueue.Dequeue();
            }

            transform.position = new Vector3(clampedX, 
                                             clampedY, 
                                             transform.position.z);

            screenPos = newScreenPos;
        }
        else if (data.InputTouchPhase == TouchPhase.Ended)
        {
            // Last movement       
            Vector3 gestureVector = Camera.main.ScreenToWorldPoint(screenPos) - 
                                    Camera.main.ScreenToWorldPoint(startPos);

            float vectorMagnitudeX = Mathf.Abs(gestureVector.x);
            float vectorMagnitudeY = Mathf.Abs(gestureVector.y);

            // Short taps end here. screenPos only changes on Moved, so getting past this means at
            // least one shift is queued.
            if (vectorMagnitudeX < Constants.SCROLLING_THRESHOLD && vectorMagnitudeY < Constants.SCROLLING_THRESHOLD)
                return;

            int dir = mgGeometryUtils.getEstimatedDirection(screenPos, startPos);
            
            float targetX = transform.position.x;
            float targetY = transform.position.y;

            // The average is Lerp's t, which Mathf.Lerp clamps to 0..1. Example: 0.5 gives
            // distance 0.15 and duration 0.115.
            float average = getQueueAverage();

            // If dir matches none of the four directions, both stay 0 and the clip has zero length
            // at the clamped current position.
            float distance = 0;
            float duration = 0;

            if (dir == Constants.DIRECTION_UP || dir == Constants.DIRECTION_DOWN)
            {
                distance = Mathf.Lerp(animationDistance[0], animationDistance[1], average);
                duration = Mathf.Lerp(animationDuration[0], animationDuration[1], average);

                if (dir == Constants.DIRECTION_UP)
                    targetY += distance;
                else
                    targetY  -= distance;
            }
            else if (dir == Constants.DIRECTION_RIGHT || dir == Constants.DIRECTION_LEFT)
            {
                distance = Mathf.Lerp(animationDistance[0], animationDistance[1], average);
                duration = Mathf.Lerp(animationDuration[0], animationDuration[1], average);

                if (dir == Constants.DIRECTION_RIGHT)
                    targetX += distance;
                else
                    targetX -= distance;
            }

            targetX = Mathf.Clamp(targetX, Constants.BORDER_LEFT, Constants.BORDER_RIGHT);
            targetY = Mathf.Clamp(targetY, Constants.BORDER_DOWN, Constants.BORDER_UP);

            StartCameraMovementAnimation(duration, targetX, targetY);
        }
    }

    /// <summary>
    /// Returns the mean queued shift and empties the queue while summing; 0.2, 0.4, 0.6 gives 0.4.
    /// </summary>
    private float getQueueAverage ()
    {
        float sum = 0;
        // Read before dequeuing, so the loop bound and divisor do not shrink.
        float count = moveDistanceQueue.Count;

        for (int i = 0; i < count; i++)
        {
            sum += moveDistanceQueue.Dequeue();
        }

        return sum / count;
    }

    public bool isMoving ()
    {
        return animations.isPlaying;
    }
}
