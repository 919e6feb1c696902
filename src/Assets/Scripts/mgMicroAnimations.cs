/*
 * Adapts one board object to MicroAnimationsManager as an animation runner. Init must run first,
 * since CanRun, IsNotificationOnly and isAlive read go. Init also registers the runner unless the
 * object is a help object. NotifyAnimation then records the current phase and the time it changed.
 */
using UnityEngine;

public class mgMicroAnimations : IMicroAnimationRunner
{
	private goBoardObject go;
	
	public string Name;
	
	public int animationPhase;
	
	public float animationPhaseChangeTime;
	
	public mgMicroAnimations(){
	}
	
	public void Init(goBoardObject go)
	{
		this.go = go;
		
		Name = go.gameObject.name;
		
		// help objects are not registered
		if(!go.IsHelpObject)
			MicroAnimationsManager.Instance.RegisterRunner(this);
		
		animationPhase = 0;
	}
	
	public void Print(){
		PxLogger.Log("registered: " + Name);	
	}
	
	public bool CanRun(MicroAnimation a)
	{
		if(GameData.Instance.GameStatus != Constants.GAME_STATUS_PLAY) return false;
		
		if(GameData.Instance.IsHelpDisplayed) return false;
		
		// Stuck objects run only animation types containing Swamp, and free objects run only the
		// others. The unit type must match, and the object must be alive with interactions left.
		if(	go.boardObject.Type == a.unitType && go.boardObject.IsAlive &&
			go.boardObject.RemainingInteractions > 0 && go.boardObject.IsStuck == a.type.Contains("Swamp")) 
			return true;

		return false;
	}
	
	public bool IsNotificationOnly()
	{
		if(go.boardObject.Type == Constants.UNIT_ALLIGATOR ||
			go.boardObject.Type == Constants.UNIT_SNAKE ) return true;
		
		return false;
	}
	
	public void NotifyAnimation(int animation, int phase)
	{	
		animationPhase = phase;	
		animationPhaseChangeTime = Time.time;	
	}
	
	public bool isAlive() {
		
		return go.boardObject.IsAlive && go.boardObject.RemainingInteractions > 0;
		
	} 
	
	public GameObject GetPlane()
	{
		if( ( go != null ) && (go.gameObject != null)){
			return go.planeCharacter;
		}	
		return null;	
	}	
	
	public int GetAnimationPhase()
	{
		return animationPhase;	
	}
	
	public override string ToString()
	{
		return Name;	
	}
}
