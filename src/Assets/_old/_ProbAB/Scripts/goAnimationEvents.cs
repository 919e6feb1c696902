/*
 * Animation-event handlers on a board object's animated child that chain per-object roll
 * animations into layered world animations. OnRollAnimationEnd removes the finished roll, snaps
 * the object to its new grid cell, and starts queued entries up to the next roll. When the
 * object's roll queue is empty it starts every world entry that shares the front entry's layer.
 * OnWorldAnimationEnd removes the finished front layer and starts the next one; in help mode it
 * also applies moves, deaths and interaction counts itself, and it can pause through DoWait until
 * WorldComeBackFromDelay resumes. The static frameCount and isWaiting are shared by all instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class goAnimationEvents : MonoBehaviour {

	/// <summary>
	/// Board object root that owns the goBoardObject script; set in Start.
	/// </summary>
	GameObject parent;
	goBoardObject objectScript;
	
	// Use this for initialization
	void Start ()
	{
		frameCount = Time.frameCount;

		// if this object is for character, parent is 'PF_character', else parent is 'PF_cube'
		if (gameObject.name == "PF_Character")
		{
			// The character's animated child sits two levels below its board object, while other
			// objects' children sit one level below.
			parent = gameObject.transform.parent.transform.parent.gameObject;
		}
		else
		{
			parent = gameObject.transform.parent.gameObject;
		}
		objectScript = parent.GetComponent<goBoardObject>();
	}
	
	/// <summary>
	/// In help mode, animations come from the help window's queue instead of the game's animations
	/// manager, so every handler below works on whichever queue is active.
	/// </summary>
	public Queue<enAnimation> GetWorldAnimations()
	{
		if (GameData.Instance.IsHelpDisplayed)
		{
			return mgHelpWindows.HelpAnimations;
		}
		else
		{
			return GameData.Instance.AnimationsManager.WorldAnimations;
		}
	}
	
	// rolling animation
	void OnRollAnimationEnd()
	{
		// In help mode, a roll ending also counts as a world-animation end, so the help queue
		// moves forward before the roll queue is handled.
		if (GameData.Instance.IsHelpDisplayed)
		{
			OnWorldAnimationEnd();
		}
		
		
		
		// A roll event with nothing queued is ignored, so the Dequeue below never runs on an empty
		// queue.
		if (objectScript.mgAnimations.RollAnimations.Count == 0) return;
		enAnimation dequeued = objectScript.mgAnimations.RollAnimations.Dequeue();
		
		
		
		
		// MOVE only
		if (dequeued.animation.behavior == (int)enAnimationBehavior.ROLL_UP
			|| dequeued.animation.behavior == (int)enAnimationBehavior.ROLL_DOWN
			|| dequeued.animation.behavior == (int)enAnimationBehavior.ROLL_LEFT
			|| dequeued.animation.behavior == (int)enAnimationBehavior.ROLL_RIGHT
			)
		{
			// Commits the move to the target row and column, then resets the animated child's
			// local offset so the next animation starts from the new cell.
			objectScript.UpdateTransformPosition(dequeued.row, dequeued.col);
			objectScript.RefreshTextureOffset();
			gameObject.transform.localPosition = new Vector3(0,0,0);
		}
		
		
		
		
		// check next animation is available
		bool available = false;
		// If no rolls remain, there is nothing to wait for and the loop below is skipped.
		if (objectScript.mgAnimations.RollAnimations.Count == 0) available = true;
		
		
		// Caps the loop at 50 passes.
		int debug_count = 0;
		// roll anim exists
		while (debug_count < 50 && available == false && objectScript.mgAnimations.RollAnimations.Count > 0)
		{
			debug_count ++;
			
			enAnimation next = objectScript.mgAnimations.RollAnimations.Peek();
			
			// Starts the entry on its own board object, which need not be this one.
			next.boardObject.scriptBoardObject.mgAnimations.StartAnimation(next);
			
			if (next.animation.behavior == ((int)enAnimationBehavior.ROLL_UP) ||
				next.animation.behavior == ((int)enAnimationBehavior.ROLL_LEFT) ||
				next.animation.behavior == ((int)enAnimationBehavior.ROLL_RIGHT) ||
				next.animation.behavior == ((int)enAnimationBehavior.ROLL_DOWN))
			{
				// A roll stays at the front, and its own end event dequeues it later. Any other
				// entry is removed right after it starts, and the loop goes on to the next one.
				available = true;
			}
			else
			{
				objectScript.mgAnimations.RollAnimations.Dequeue();
			}
		} // end dequeu all not-movement animations


		// roll anims are completely empry and ... world anim are exists
		Queue<enAnimation> world_anims = GetWorldAnimations();
		
		if (objectScript.mgAnimations.RollAnimations.Count == 0 && world_anims.Count > 0)
		{
			// peek
			int layer = world_anims.Peek().layer;
			
			
			
			// Once this object's rolls are finished, its rolling sound is stopped before the world
			// layer begins.
			MainSound.Instance.GetGameSFX().StopSoundItem(objectScript.mgSounds.getRollSound());
			
			
			// find all world anims (default layer = 0, ignition 1, move 2)
			foreach (enAnimation anim in world_anims)
			{
				// Every queued entry with the front entry's layer is started, wherever it sits in
				// the queue. Entries are not removed here; OnWorldAnimationEnd removes them.
				if (anim.layer == layer)
				{
					
					if (anim.animation.behavior != (int)enAnimationBehavior.CAMERA)
					{
						// start!
						anim.boardObject.scriptBoardObject.mgAnimations.StartAnimation(anim);
					}
					else
					{
						// For camera entries, col chooses the target: 0 plays on the main camera,
						// and any other value plays on the camera's parent object.
						if (anim.animation.col == 0)
						{
							Camera.mainCamera.animation.Play(anim.animation.Name);
						}
						else
						{
							Camera.mainCamera.transform.parent.gameObject.animation.Play(anim.animation.Name);
						}
					}
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Frame in which a world layer was last advanced, shared by all instances. Start also stamps
	/// it, so world-end events are ignored during any instance's first frame.
	/// </summary>
	static int frameCount = 0;
	
	void OnWorldMiddle()
	{
		Queue<enAnimation> world_anims = GetWorldAnimations();
			
		if (world_anims.Count == 0)
		{
			return;
		}
		
		// Skips the refresh in a frame where the layer has just been advanced.
		if (frameCount == Time.frameCount) return;
		
		
		
		int layer = world_anims.Peek().layer;
		
		// find all world anims (default layer = 0, ignition 1, move 2)
		foreach (enAnimation anim in world_anims)
		{
			if (anim.layer == layer)
			{
				// refresh offset
				if (anim.affectedObject != null)
				{
					// Halfway through a world layer, refreshes the texture offset of each object
					// that the layer affects.
					anim.affectedObject.scriptBoardObject.RefreshTextureOffset();
				}
			}
		}
	}
	
	
	
	void OnWorldAnimationEnd()
	{
		Queue<enAnimation> world_anims = GetWorldAnimations();
		
		// Outside help mode, world-end events are ignored while the rules engine's source object
		// still has rolls queued.
		if (!GameData.Instance.IsHelpDisplayed)
		if (GameData.Instance.RulesEngine.sourceObject.scriptBoardObject.mgAnimations.RollAnimations.Count > 0)
		{
			return;
		}
		
		
		if (world_anims.Count == 0)
		{
			return;
		}
		
		// In help mode, events are ignored while DoWait is pending.
		if (GameData.Instance.IsHelpDisplayed)
		if (isWaiting) return;
		
		
		if (frameCount == Time.frameCount) return;
		
		
		int layer = world_anims.Peek().layer;
		
		int debug_count = 0; 
		
		// remove doidable anims
		while (debug_count < 50 && world_anims.Count > 0 && world_anims.Peek().layer == layer)
		{
			debug_count++;
			
			enAnimation dequeue = world_anims.Dequeue();
			
			if (GameData.Instance.IsHelpDisplayed)
			if (dequeue.animation.behavior == (int)enAnimationBehavior.ROLL_UP
				|| dequeue.animation.behavior == (int)enAnimationBehavior.ROLL_DOWN
				|| dequeue.animation.behavior == (int)enAnimationBehavior.ROLL_LEFT
				|| dequeue.animation.behavior == (int)enAnimationBehavior.ROLL_RIGHT
				)
			{
				// In help mode, nothing else moves the objects, so roll entries write the new row
				// and column and snap the help transform here.
				dequeue.boardObject.PositionRow = dequeue.row;
				dequeue.boardObject.PositionCol = dequeue.col;
				dequeue.boardObject.scriptBoardObject.UpdateHelpTransformPosition();
				dequeue.boardObject.scriptBoardObject.RefreshTextureOffset();
				dequeue.boardObject.scriptBoardObject.plane.transform.localPosition = new Vector3(0,0,0);
			}
			
			
			if (GameData.Instance.IsHelpDisplayed)
			if (dequeue.boardObject.Type == 'A' || dequeue.boardObject.Type == 'a')
			{
				if(dequeue.animation.behavior == (int)enAnimationBehavior.DIE
					|| dequeue.animation.behavior == (int)enAnimationBehavior.WIN)
				{
					// Objects of type 'A' or 'a' are marked not alive after a DIE or WIN entry.
					dequeue.boardObject.IsAlive = false;
				}
			}
			
			if (GameData.Instance.IsHelpDisplayed)
			if (dequeue.animation.behavior == (int)enAnimationBehavior.ATTACK)
			{
				dequeue.boardObject.DecreaseRemainingInteractions();
			}
		
		}
		
		
		
		
		if (world_anims.Count == 0)
		{
			return;
		}
		
		
		enAnimation next = world_anims.Peek();
		
		// In help mode, a nonzero delay on the next entry pauses the queue. The frame is stamped
		// and the method returns without starting the next layer.
		if (GameData.Instance.IsHelpDisplayed && next.delay.delayTime != 0)
		{
			delay = next.delay.delayTime;
			
			StartCoroutine("DoWait");
			
			frameCount = Time.frameCount;
			return;
		}
		
		
		
		
		
		layer = next.layer;
		
		// collect world animations (same layer)
		foreach (enAnimation anim in world_anims)
		{
			if (anim.layer == layer)
			{
				// start!
				if (anim.animation.behavior != (int)enAnimationBehavior.CAMERA)
				{
					anim.boardObject.scriptBoardObject.mgAnimations.StartAnimation(anim);
				}
				else
				{
					// In this path, camera entries also play their audio through this object's
					// sound manager.
					objectScript.mgSounds.playAnimationAudio(anim);
					
					if (anim.animation.col == 0)
					{
						Camera.mainCamera.animation.Play(anim.animation.Name);
					}
					else
					{
						Camera.mainCamera.transform.parent.gameObject.animation.Play(anim.animation.Name);
					}
				}
			}
		}
		
		
		// Stamps the frame so other objects' end events in the same frame do not advance the queue
		// again.
		frameCount = Time.frameCount;
	}
	
	
	
	
	
	
	/// <summary>
	/// Seconds that DoWait pauses; set just before DoWait starts.
	/// </summary>
	float delay;
	
	/// <summary>
	/// Static, so one pending wait blocks world-end events on every instance.
	/// </summary>
	public static bool isWaiting = false;
	
	
	/// <summary>
	/// Sets isWaiting for the whole pause, then resumes the queue after delay seconds.
	/// </summary>
	public IEnumerator DoWait()
	{
		isWaiting = true;
		
		yield return new WaitForSeconds(delay);
		
		
		WorldComeBackFromDelay();
	}
	
	
	public void WorldComeBackFromDelay()
	{
		Queue<enAnimation> world_anims = GetWorldAnimations();
		
		// If the queue was emptied during the wait, only the waiting state is cleared.
		if (world_anims.Count == 0)
		{
			frameCount = Time.frameCount;
			isWaiting = false;
			return;
		}
		
		
		
		
		// remove last anim
		world_anims.Dequeue();
		
		
		
		// check remain anims exist
		if (world_anims.Count > 0)
		{
			// The entry that carried the delay was just removed without being started. The layer
			// of the new front entry is started instead.
			enAnimation next = world_anims.Peek();
			
			int layer = next.layer;
			
			// collect world animations (same layer)
			foreach (enAnimation anim in world_anims)
			{
				if (anim.layer == layer)
				{
					// start!
					if (anim.animation.behavior != (int)enAnimationBehavior.CAMERA)
					{
						anim.boardObject.scriptBoardObject.mgAnimations.StartAnimation(anim);
					}
					else
					{
						objectScript.mgSounds.playAnimationAudio(anim);
						
						if (anim.animation.col == 0)
						{
							Camera.mainCamera.animation.Play(anim.animation.Name);
						}
						else
						{
							Camera.mainCamera.transform.parent.gameObject.animation.Play(anim.animation.Name);
						}
					}
				}
			}
		}
		
		// Stamping the frame and clearing isWaiting lets OnWorldAnimationEnd accept later events
		// again.
		frameCount = Time.frameCount;
		isWaiting = false;
	}
	
}
