using System.Collections.Generic;
using UnityEngine;

public class MainLevelMenu: MonoBehaviour
{

// ----------------------------------------------
    private const int QUEUE_SIZE = 5;

    private float[] animationDuration = {0.15f, 0.08f};
    private float[] animationDistance = {0.1f, 0.2f};

    private Animation animations;
    private AnimationClip anmCameraMove;
    private Vector3 startPos;
    private Vector3 screenPos;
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
        anmCameraMove.ClearCurves();

        Vector3 startPos = transform.position;

        AnimationCurve ax = AnimationCurve.Linear(0, startPos.x, time, targetX);
        AnimationCurve ay = AnimationCurve.Linear(0, startPos.y, time, targetY);
        AnimationCurve az = AnimationCurve.Linear(0, startPos.z, time, startPos.z);

        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.x", ax);
        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.y", ay);
        anmCameraMove.SetCurve(string.Empty, typeof(Transform), "localPosition.z", az);

        animations.AddClip(anmCameraMove, "anmCameraMove");
        animations.Play("anmCameraMove");
    }
	
	// Update is called once per frame
	void Update ()
	{
		GameData.Instance.input = PxInputManager.GetInput();
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(GameData.Instance.input.InputPosition.x, 
                                                           GameData.Instance.input.InputPosition.y));
		RaycastHit hit;
        bool result = Physics.Raycast(ray, out hit);
        GameData.Instance.inputRaycastResult = result;
        GameData.Instance.inputRaycastHit = hit;

        HandleScrolling();
	}

    public void HandleScrolling ()
    {
        PxInputData data = GameData.Instance.input;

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

            Vector3 move = newScreenPos - screenPos;

            Vector3 worldShift = Camera.main.ScreenToWorldPoint(newScreenPos) - 
                                 Camera.main.ScreenToWorldPoint(screenPos);

            worldShift *= -1;

            float clampedX = transform.position.x + worldShift.x;
            float clampedY = transform.position.y + worldShift.y;

            clampedX = Mathf.Clamp(clampedX, -2.1f, 2.1f);
            clampedY = Mathf.Clamp(clampedY, -27f, 4f);
            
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

            if (vectorMagnitudeX < 0.10f && vectorMagnitudeY < 0.10f)
                return;

            int dir = mgGeometryUtils.getEstimatedDirection(screenPos, startPos);
            
            float sourceX = transform.position.x;
            float sourceY = transform.position.y;

            float average = getQueueAverage();

            float distance = 0;
            float duration = 0;

            if (dir == 8 || dir == 2)
            {
                distance = Mathf.Lerp(animationDistance[0], animationDistance[1], average);
                duration = Mathf.Lerp(animationDuration[0], animationDuration[1], average);

                if (dir == 8)
                    sourceY += distance;
                else
                    sourceY  -= distance;
            }
            else if (dir == 6 || dir == 4)
            {
                distance = Mathf.Lerp(animationDistance[0], animationDistance[1], average);
                duration = Mathf.Lerp(animationDuration[0], animationDuration[1], average);

                if (dir == 6)
                    sourceX += distance;
                else
                    sourceX -= distance;
            }

            sourceX = Mathf.Clamp(sourceX, -2.1f, 2.1f);
            sourceY = Mathf.Clamp(sourceY, -27f, 4f);

            StartCameraMovementAnimation(duration, sourceX, sourceY);
        }
    }

    private float getQueueAverage ()
    {
        float sum = 0;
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
