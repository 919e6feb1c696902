/*
 * Swaps a board object's character sprite for a rolling ball while it moves. The constructor finds
 * the PF_Ball child and its four layers under go.plane and tints them per unit type. BallAnimation
 * is called repeatedly. It reads the roll queue, or the help queue when help is open, to decide
 * whether a directional move is in progress. It then toggles renderers and steps the strips
 * texture through a frame table at a fixed interval.
 */
using UnityEngine;

public class mgCharacterBall
{
	private goBoardObject go;
	
	private GameObject planeBall;
	private GameObject planeBallScondary;
	private GameObject planeBallStrips;
	private GameObject planeBallMain;
	private GameObject planeBallShadow;
	
	/// <summary>
	/// Time.time of the last frame step; deltaTime is measured against it.
	/// </summary>
	private float ballTime;
	private float deltaTime;
	
	/// <summary>
	/// Index of the next strips frame in ROLL_HORIZONTAL or ROLL_VERTICAL; reset to 0 whenever the
	/// object shows as its character.
	/// </summary>
	private int state;
	
	public mgCharacterBall(goBoardObject go)
	{
		this.go = go;
		planeBall = mgUnityUtils.FindChild(go.plane, "PF_Ball");
		planeBallScondary = mgUnityUtils.FindChild(planeBall, "Secondary_color");
		planeBallStrips = mgUnityUtils.FindChild(planeBall, "Strips_color");
		planeBallMain = mgUnityUtils.FindChild(planeBall, "main_color");
		planeBallShadow = mgUnityUtils.FindChild(planeBall, "shadow");
		
		SetUpColors();
	}
	
	private void SetUpColors()
	{
		if(go.boardObject.Type == Constants.UNIT_SQUIRRELEVIL)
		{
			// Channels are written as 0-255 values divided by 255 into Unity's 0-1 colour range.
			// The shadow is not tinted, and unit types without a branch keep whatever colours
			// their materials already had.
			planeBallMain.renderer.material.color = new Color(200.0f / 255.0f, 163.0f / 255.0f, 90.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(140.0f / 255.0f, 108.0f / 255.0f, 60.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(247.0f / 255.0f, 160.0f / 255.0f, 130.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_HOG)
		{
			planeBallMain.renderer.material.color = new Color(105.0f / 255.0f, 100.0f / 255.0f, 97.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(45.0f / 255.0f, 44.0f / 255.0f, 42.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(240.0f / 255.0f, 230.0f / 255.0f, 220.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_WOLF)
		{
			planeBallMain.renderer.material.color = new Color(156.0f / 255.0f, 150.0f / 255.0f, 136.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(64.0f / 255.0f, 56.0f / 255.0f, 50.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(204.0f / 255.0f, 200.0f / 255.0f, 190.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_BEAR)
		{
			planeBallMain.renderer.material.color = new Color(151.0f / 255.0f, 98.0f / 255.0f, 48.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(86.0f / 255.0f, 63.0f / 255.0f, 42.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(180.0f / 255.0f, 130.0f / 255.0f, 80.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_SQUIRREL)
		{
			planeBallMain.renderer.material.color = new Color(200.0f / 255.0f, 140.0f / 255.0f, 80.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(155.0f / 255.0f, 80.0f / 255.0f, 40.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(255.0f / 255.0f, 190.0f / 255.0f, 105.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_ALLIGATOR)
		{
			planeBallMain.renderer.material.color = new Color(110.0f / 255.0f, 135.0f / 255.0f, 135.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(50.0f / 255.0f, 60.0f / 255.0f, 60.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(240.0f / 255.0f, 240.0f / 255.0f, 200.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_PORCUPINE)
		{
			planeBallMain.renderer.material.color = new Color(120.0f / 255.0f, 75.0f / 255.0f, 60.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(65.0f / 255.0f, 35.0f / 255.0f, 30.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(220.0f / 255.0f, 200.0f / 255.0f, 170.0f / 255.0f, 1.0f);
		}
		else if(go.boardObject.Type == Constants.UNIT_SNAKE)
		{
			planeBallMain.renderer.material.color = new Color(140.0f / 255.0f, 75.0f / 255.0f, 50.0f / 255.0f, 1.0f);
			planeBallStrips.renderer.material.color = new Color(100.0f / 255.0f, 50.0f / 255.0f, 40.0f / 255.0f, 1.0f);
			planeBallScondary.renderer.material.color = new Color(200.0f / 255.0f, 180.0f / 255.0f, 145.0f / 255.0f, 1.0f);
		}
	}
	
	public void BecomeBall()
	{
		// Only the four child layers are switched on; the PF_Ball root renderer is left as it is.
		go.planeCharacter.renderer.enabled = false;
		planeBallStrips.renderer.enabled = true;
		planeBallScondary.renderer.enabled = true;
		planeBallMain.renderer.enabled = true;
		planeBallShadow.renderer.enabled = true;
	}
	
	public void BecomeCharacter()
	{
		go.planeCharacter.renderer.enabled = true;
		planeBallStrips.renderer.enabled = false;
		planeBallScondary.renderer.enabled = false;
		planeBallMain.renderer.enabled = false;
		planeBallShadow.renderer.enabled = false;
		
		// Snaps the plane back to its parent's origin when the object stops being a ball.
		go.plane.transform.localPosition = Vector3.zero;
	}
	
	public void HideBall()
	{
		// Disables only the root PF_Ball renderer; the child layers keep their own state.
		planeBall.renderer.enabled = false;
	}
	
	public void BallAnimation()
	{
		// Objects that cannot move never roll, so nothing is toggled for them.
		if(!go.boardObject.isMovable) return;
		
		Vector2 originalTexture = planeBallStrips.renderer.materials[0].mainTextureOffset;
		
		int behavior = 0;
		
		bool showAsCharacter = false;

		// Outside help, the object's own roll queue decides. With help open, the shared help queue
		// decides, and its item must also target this object while this object's animations are
		// playing.
		if(!GameData.Instance.IsHelpDisplayed)
		{
			if(go.mgAnimations.RollAnimations == null || go.mgAnimations.RollAnimations.Count == 0)
			{
				showAsCharacter = true;
			}
			else
			{
				enAnimation a = go.mgAnimations.RollAnimations.Peek();
				behavior = a.animation.behavior;
				
				// Only the four directional behaviours roll; any other behaviour in the peeked
				// item shows the character.
				if(behavior != Constants.BEHAVIOR_LEFT && behavior != Constants.BEHAVIOR_RIGHT &&
					behavior != Constants.BEHAVIOR_UP && behavior != Constants.BEHAVIOR_DOWN)
				{
					showAsCharacter = true;	
				}
			}
		}
		else
		{
			if(mgHelpWindows.HelpAnimations == null || mgHelpWindows.HelpAnimations.Count == 0)
			{
				showAsCharacter = true;
			}
			else
			{
				enAnimation a = mgHelpWindows.HelpAnimations.Peek();
				behavior = a.animation.behavior;
				
				if(behavior != Constants.BEHAVIOR_LEFT && behavior != Constants.BEHAVIOR_RIGHT &&
					behavior != Constants.BEHAVIOR_UP && behavior != Constants.BEHAVIOR_DOWN)
				{
					showAsCharacter = true;	
				}
				else if(a.boardObject.scriptBoardObject.Equals(go) == false)
				{
					showAsCharacter = true;
				}
				else if(!go.animations.isPlaying)
				{
					showAsCharacter = true;	
				}
			}
		}
		
		
		if(showAsCharacter)
		{
			BecomeCharacter();
			state = 0;
			return;
		}
		else
		{
			BecomeBall();
		}
		
		// ballTime starts at 0, so the first call steps a frame at once if Time.time already
		// exceeds ANIMATION_SPEED_ROLL.
		deltaTime = Time.time - ballTime;
		
		// Peeking again cannot hit an empty queue: showAsCharacter being false means the chosen
		// queue was non-null and non-empty.
		if(!GameData.Instance.IsHelpDisplayed)
		{
			enAnimation a = go.mgAnimations.RollAnimations.Peek();
			behavior = a.animation.behavior;
		}
		else
		{
			enAnimation a = mgHelpWindows.HelpAnimations.Peek();
			behavior = a.animation.behavior;
		}
		
		// Each branch steps at most one frame per ANIMATION_SPEED_ROLL seconds, however often this
		// method is called.
		if(behavior == Constants.BEHAVIOR_LEFT && deltaTime > Constants.ANIMATION_SPEED_ROLL)
		{
			planeBallScondary.renderer.materials[0].SetTextureOffset("_MainTex", Constants.TEXTURE_OFFSET_SEC_HORIZONTAL);
			
			// Left walks the horizontal table forward and wraps: with 4 entries, state goes
			// 0,1,2,3,0. A state of -1 left by a rightward roll is not reset, so that tick sets no
			// frame and only raises state to 0.
			if(state >= Constants.ROLL_HORIZONTAL.Length) state = 0;
			
			if(state >= 0) planeBallStrips.renderer.materials[0].SetTextureOffset("_MainTex", Constants.ROLL_HORIZONTAL[state]);
			
			ballTime = Time.time;
			
			state++;
		}
		
		if(behavior == Constants.BEHAVIOR_RIGHT && deltaTime > Constants.ANIMATION_SPEED_ROLL)
		{
			planeBallScondary.renderer.materials[0].SetTextureOffset("_MainTex", Constants.TEXTURE_OFFSET_SEC_HORIZONTAL);	

			// Right walks the same table backwards, and an out-of-range state restarts at the last
			// entry, so with 4 entries it goes 3,2,1,0,3.
			if(state < 0 || state >= Constants.ROLL_HORIZONTAL.Length) state = Constants.ROLL_HORIZONTAL.Length - 1;
			
			if(state >= 0) planeBallStrips.renderer.materials[0].SetTextureOffset("_MainTex", Constants.ROLL_HORIZONTAL[state]);
			
			ballTime = Time.time;
			
			state--;
		}
		
		if(behavior == Constants.BEHAVIOR_UP && deltaTime > Constants.ANIMATION_SPEED_ROLL)
		{
			planeBallScondary.renderer.materials[0].SetTextureOffset("_MainTex", Constants.TEXTURE_OFFSET_SEC_VERTICAL);
			
			// Up mirrors the left case, using the vertical table and the vertical secondary
			// offset.
			if(state >= Constants.ROLL_VERTICAL.Length) state = 0;
			
			if(state >= 0) planeBallStrips.renderer.materials[0].SetTextureOffset("_MainTex", Constants.ROLL_VERTICAL[state]);
			
			ballTime = Time.time;
			
			state++;
		}
		
		if(behavior == Constants.BEHAVIOR_DOWN && deltaTime > Constants.ANIMATION_SPEED_ROLL)
		{
			planeBallScondary.renderer.materials[0].SetTextureOffset("_MainTex", Constants.TEXTURE_OFFSET_SEC_VERTICAL);
			
			// Down mirrors the right case on the vertical table.
			if(state < 0 || state >= Constants.ROLL_VERTICAL.Length) state = Constants.ROLL_VERTICAL.Length - 1;
			
			if(state >= 0) planeBallStrips.renderer.materials[0].SetTextureOffset("_MainTex", Constants.ROLL_VERTICAL[state]);
			
			ballTime = Time.time;
			
			state--;
		}
	}
}
