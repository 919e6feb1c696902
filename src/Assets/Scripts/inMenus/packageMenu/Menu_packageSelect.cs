using UnityEngine;

/*
 * Swipe carousel of pages (the packages, the pages of levels), laid side by side by its owner.
 * A horizontal swipe or MoveLeft / MoveRight slides them one page, a tap on the centre page selects it.
 */
public class Menu_packageSelect : MonoBehaviour
{
	/// <summary>
	/// These are static, so every carousel shares them. OnEnable and Init reset them.
	/// </summary>
	public static bool IsAnimating	=	false;	// the pages slide, or the last touch was a swipe
	public static bool Started		=	false;	// a touch began while the carousel is shown

	IPackageSelect owner;
	GameObject[] pages;
	bool[] locked;
	int idCenter;
	int idPrev;

	float moveTime	=	0.5f;	// seconds a move takes
	float minSwipe	=	0.5f;	// world units a swipe must cover

	bool isTouching;
	bool isSwiped;
	bool isMoving;
	float moveStartTime;
	float moveDistance;
	float[] moveStartX;

	public void Init(int idCenter , IPackageSelect owner , GameObject[] pages , bool[] locked)
	{
		this.idCenter	=	idCenter;
		this.idPrev		=	idCenter;
		this.owner		=	owner;
		this.pages		=	pages;
		this.locked		=	locked;
		isMoving		=	false;
		IsAnimating		=	false;
	}

	public void InitParams(float moveTime , float minSwipe)
	{
		this.moveTime	=	moveTime;
		this.minSwipe	=	minSwipe;
	}

	// distance: how far the pages slide along x (the page spacing, > 0 to the left page)
	public void MoveLeft(float distance)
	{
		Move(idCenter - 1 , distance);
	}

	public void MoveRight(float distance)
	{
		Move(idCenter + 1 , distance);
	}

	void Move(int id , float distance)
	{
		// A move under way is never interrupted. An id past the first or last page is ignored.
		if(isMoving || id < 0 || id >= pages.Length)
			return;

		idPrev			=	idCenter;
		idCenter		=	id;
		moveDistance	=	distance;
		moveStartTime	=	Time.time;
		// Start positions are captured so each frame sets start plus eased offset. Offsets never
		// accumulate, and the last frame lands exactly on start + distance.
		moveStartX		=	new float[pages.Length];
		for(int i = 0; i < pages.Length; i++)
			moveStartX[i]	=	pages[i].transform.localPosition.x;

		isMoving	=	true;
		IsAnimating	=	true;
	}

	void OnEnable()
	{
		IsAnimating	=	false;
		Started		=	false;
		isMoving	=	false;
		isTouching	=	false;
		isSwiped	=	false;
	}

	void Update()
	{
		if(pages == null)
			return;

		if(isMoving)
			UpdateMove();

		HandleUserTouch();
	}

	void UpdateMove()
	{
		float t	=	Mathf.Clamp((Time.time - moveStartTime) / moveTime , 0.0f , 1.0f);
		// This is an ease-out, x = d·(1-(1-t)²). At t = 0.5 the pages have covered 0.75 of d.
		float x	=	moveDistance * (1.0f - (1.0f - t) * (1.0f - t));

		for(int i = 0; i < pages.Length; i++)
		{
			Vector3 pos = pages[i].transform.localPosition;
			pages[i].transform.localPosition = new Vector3(moveStartX[i] + x , pos.y , pos.z);
		}

		if(t >= 1.0f)
		{
			isMoving	=	false;
			// After a swipe this stays true until the next touch begins.
			IsAnimating	=	isSwiped;
			owner.onMoved(idPrev , idCenter);
		}
	}

	void HandleUserTouch()
	{
		PxInputData input = GameData.Instance.input;

		if(input == null)
			return;

		if(input.InputTouchPhase == TouchPhase.Began)
		{
			Started		=	true;
			isTouching	=	true;
			isSwiped	=	false;
			IsAnimating	=	isMoving;
			return;
		}

		// While pages slide, only a new touch Began is handled.
		if(!isTouching || isMoving)
			return;

		// The rest of this frame still runs on the release position, so lifting the finger can
		// complete a swipe or a tap.
		if(input.InputTouchPhase == TouchPhase.Ended || input.InputTouchPhase == TouchPhase.Canceled)
			isTouching	=	false;

		Vector3 from	=	Camera.mainCamera.ScreenToWorldPoint(input.InitialInputPosition);
		Vector3 to		=	Camera.mainCamera.ScreenToWorldPoint(input.InputPosition);
		float dx		=	to.x - from.x;

		// The movement must be mostly horizontal and at least minSwipe long. With minSwipe 0.5, dx
		// 0.6 and dy 0.3 is a swipe, while dx 0.6 and dy 0.7 is not.
		if((Mathf.Abs(dx) >= minSwipe) && (Mathf.Abs(dx) > Mathf.Abs(to.y - from.y)))
		{
			// one page a swipe; past the first or last page nothing moves
			isTouching	=	false;
			isSwiped	=	true;
			IsAnimating	=	true;
			// A finger moving right (dx > 0) brings in the left neighbour.
			int id		=	(dx > 0) ? idCenter - 1 : idCenter + 1;
			if(id >= 0 && id < pages.Length)
				Move(id , pages[idCenter].transform.localPosition.x - pages[id].transform.localPosition.x);
		}
		else if((input.InputTouchPhase == TouchPhase.Ended) && IsCenterHit())
		{
			if(locked[idCenter])
				owner.onSelectedLocked(idCenter);
			else
				owner.onSelected(idCenter);
		}
	}

	bool IsCenterHit()
	{
		if(!GameData.Instance.inputRaycastResult || GameData.Instance.inputRaycastHit.collider == null)
			return false;

		// The walk goes up the parents, so a hit on any child of the centre page counts.
		for(Transform t = GameData.Instance.inputRaycastHit.collider.transform; t != null; t = t.parent)
		{
			if(t == pages[idCenter].transform)
				return true;
		}
		return false;
	}
}
