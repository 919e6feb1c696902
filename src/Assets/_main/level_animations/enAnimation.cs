using UnityEngine;

// Animation
// 
// This Represents an animation instance structure
// 
// This class is intended to be MonoBehaviour based, but you cannot do that because enAnimations are loaded
// in a queue before any game animation takes place. The enAnimationFactory is the class that produces
// All of the animations.
// 
// It's the gameloop which reads through the queue of animations and acts accordingly. This is the same
// with moving characters.
// 
// @uses: enBoardObject, enAnimationType
public struct enAnimation {
     public enBoardObject boardObject;
     public enBoardObject affectedObject;
     public enAnimationType animation;
     public float jumpFrame;
     public int row;
     public int col;
     public int layer;
     public enSoundItem soundOnStart;			// Sound on start
	 public enDelay delay;
	
	// Constructors

	// @1 Level
	// @param:  int layer, enBoardObject boardObject,enAnimationType animation,int row,int col,
	//			enSoundItem soundOnStart
	// ----
	public enAnimation (int layer, enBoardObject boardObject, enAnimationType animation, int row = 0, int col = 0, enSoundItem soundOnStart = null)
	{
		// Initialization
		this.layer = layer;
		this.boardObject = boardObject;
		this.animation = animation;
		this.row = row;
		this.col = col;
		this.affectedObject = null;
		this.jumpFrame = 0f;
		this.delay = new enDelay (0f);
		this.soundOnStart = soundOnStart;
	}

	// @2 Level
	// @param: int layer,enBoardObject boardObject, enAnimationType animation,enBoardObject afectedObj,
	//			int row, int col, enSoundItem soundOnStart
	
	public enAnimation (int layer, enBoardObject boardObject, enAnimationType animation, int row, int col, enBoardObject affectedObject, enSoundItem soundOnStart)
	{
		// Initialization
		this.layer = layer;
		this.boardObject = boardObject;
		this.animation = animation;
		this.row = row;
		this.col = col;
		this.affectedObject = affectedObject;
		this.jumpFrame = 0f;
		this.delay = new enDelay (0f);
		this.soundOnStart = soundOnStart;
	}
	
	// Adds a delay for an animation in the queue that is created and destroyed without meaning
	// just to wait until the last animation is done. Like roll_horizontal, you don't want kill_roll to be out of 
	// sync.
	public  enAnimation (enDelay delay)
	{
		this.layer=0;
     	this.boardObject=null;
     	this.animation = new enAnimationType (0, Constants.BEHAVIOR_DELAY, 0, false);
     	this.row = 0;
        this.col = 0;
	this.affectedObject = null;
        this.jumpFrame = 0f;
		this.soundOnStart = null;
		this.delay = delay;
	}

	/// <summary>
	/// On a copy of the struct, this changes only that copy.
	/// </summary>
	public void setJumpFrame (float jFrame) {
		this.jumpFrame = jFrame;
	}
}
