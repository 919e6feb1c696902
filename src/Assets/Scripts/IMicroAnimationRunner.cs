using UnityEngine;

// A piece that the idle animations play on (mgMicroAnimations), as MicroAnimationsManager drives it.
public interface IMicroAnimationRunner
{
	void Print();

	bool CanRun(MicroAnimation a);

	// the piece shows the phases itself (its textures follow GetAnimationPhase)
	bool IsNotificationOnly();

	void NotifyAnimation(int animation, int phase);

	GameObject GetPlane();

	int GetAnimationPhase();
}
