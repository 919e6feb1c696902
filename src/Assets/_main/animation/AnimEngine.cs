/*
 * Drives a grid-step character from the arrow and space keys. Each frame, Update picks at most one
 * held key, plays the matching clip and records it in direction. Once the clip stops playing, it
 * rewinds it, snaps the child Wolf back to the parent's origin and moves WolfParent one world unit
 * that way. The die key instead shrinks Wolf to zero scale. Start must run before Update so the
 * Animation reference is set.
 */
using UnityEngine;

public class AnimEngine : MonoBehaviour {
	
	public GameObject WolfParent;
	public GameObject Wolf;
		
	private string direction = "none";
	private string relaxAnim = "none";
	
	/// <summary>
	/// Static, so every AnimEngine instance shares it, and the last one to run Start sets it.
	/// </summary>
	static Animation ANIM_Wolf;
	
	private float counter;
	private float relaxAnimBegan;
	private	float rndm;
	

	// Use this for initialization
	void Start () {
		ANIM_Wolf = Wolf.GetComponent<Animation>();

	}

	// Update is called once per frame
	void Update () {

		// Keys are checked in a fixed priority (left, right, up, down, space), so holding several
		// only acts on the first.
		if(Input.GetKey(("left")))
		{
			ANIM_Wolf.Play("ANIM_Wolf_left");
			direction="left";
		}
		else
		{
			if(Input.GetKey(("right")))
			{
				ANIM_Wolf.Play("ANIM_Wolf_right");
				direction="right";
			}
			else
			{
				if(Input.GetKey(("up")))
				{
					ANIM_Wolf.Play("ANIM_Wolf_up");
					direction="up";
				}
				else
				{
					if(Input.GetKey(("down")))
					{
						ANIM_Wolf.Play("ANIM_Wolf_down");
						direction="down";
					}
					else
					{
						if(Input.GetKey(("space")))
						{
							ANIM_Wolf.Play("ANIM_Wolf_die");
							direction="die";
						}					
					}
				}
			}
		}

		if(direction=="left" && !ANIM_Wolf.isPlaying)
		{
			ANIM_Wolf.Rewind("ANIM_Wolf_left");
			// Clearing the child's local offset and shifting the parent by exactly 1 keeps the
			// wolf on whole-unit cells, and z is forced to 0. For example, parent x 3 becomes 2.
			Wolf.transform.localPosition = new Vector3(0,0,0);
			WolfParent.transform.position = new Vector3(WolfParent.transform.position.x-1,WolfParent.transform.position.y,0);
			// Resetting to none applies the step only once per finished clip.
			direction="none";
		}
		else
		{
			if(direction=="right" && !ANIM_Wolf.isPlaying)
			{
				ANIM_Wolf.Rewind("ANIM_Wolf_right");
				Wolf.transform.localPosition = new Vector3(0,0,0);
				WolfParent.transform.position = new Vector3(WolfParent.transform.position.x+1,WolfParent.transform.position.y,0);
				direction="none";
			}
			else
			{
				if(direction=="up" && !ANIM_Wolf.isPlaying)
				{
					ANIM_Wolf.Rewind("ANIM_Wolf_up");
					Wolf.transform.localPosition = new Vector3(0,0,0);
					WolfParent.transform.position = new Vector3(WolfParent.transform.position.x,WolfParent.transform.position.y+1,0);
					direction="none";
				}
				else
				{
					if(direction=="down" && !ANIM_Wolf.isPlaying)
					{
						ANIM_Wolf.Rewind("ANIM_Wolf_down");
						Wolf.transform.localPosition = new Vector3(0,0,0);
						WolfParent.transform.position = new Vector3(WolfParent.transform.position.x,WolfParent.transform.position.y-1,0);
						direction="none";
					}
					else
					{

						if(direction=="die" && !ANIM_Wolf.isPlaying)
						{
							ANIM_Wolf.Rewind("ANIM_Wolf_die");
							// Zero scale hides Wolf without disabling it.
							Wolf.transform.localScale = new Vector3(0f, 0f, 0f);
							Wolf.transform.localPosition = new Vector3(0,0,0);
							direction="none";
						}

					}
				}
			}
		}
	
	}
}
