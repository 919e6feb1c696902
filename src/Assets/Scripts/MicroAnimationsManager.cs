using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// The idle animations of the pieces between moves: now and then the pieces of one kind blink.
// The runners (mgMicroAnimations, one a piece) register when their piece is placed; Begin and End
// frame the level being played; Refresh drops a blink under way (the board is set again).
public class MicroAnimationsManager : MonoBehaviour
{
	public static MicroAnimationsManager Instance;
	
	public float interval = 4.0f;		// between two blinks
	public float blinkTime = 0.2f;		// eyes shut: the next frame of the piece's texture
	
	private List<IMicroAnimationRunner> runners = new List<IMicroAnimationRunner>();
	
	private MicroAnimation[] animations = new MicroAnimation[] {
		new MicroAnimation(Constants.UNIT_SQUIRREL, "Blink"),
		new MicroAnimation(Constants.UNIT_SQUIRRELEVIL, "Blink"),
		new MicroAnimation(Constants.UNIT_HOG, "Blink"),
		new MicroAnimation(Constants.UNIT_WOLF, "Blink"),
		new MicroAnimation(Constants.UNIT_BEAR, "Blink"),
		new MicroAnimation(Constants.UNIT_ALLIGATOR, "Blink"),
		new MicroAnimation(Constants.UNIT_PORCUPINE, "Blink"),
		new MicroAnimation(Constants.UNIT_SNAKE, "Blink")
	};
	
	void Awake()
	{
		Instance = this;
	}
	
	public void RegisterRunner(IMicroAnimationRunner runner)
	{
		runners.Add(runner);
		runner.Print();
	}
	
	public void ClearRunners()
	{
		runners.Clear();
	}
	
	public void Begin()
	{
		// Stopping by name first means a second Begin restarts the loop instead of running two
		// blink loops side by side.
		StopCoroutine("Blink");
		StartCoroutine("Blink");
	}
	
	public void End()
	{
		StopCoroutine("Blink");
		// Stopping the loop between its two waits skips the reopening pass, so any runner left in
		// phase 1 is set back to 0 here.
		Refresh();
	}
	
	public void Refresh()
	{
		foreach (IMicroAnimationRunner r in runners)
			if (r.GetAnimationPhase() != 0)
				r.NotifyAnimation(0, 0);
	}
	
	IEnumerator Blink()
	{
		List<IMicroAnimationRunner> blinking = new List<IMicroAnimationRunner>();
		List<Vector2> offsets = new List<Vector2>();
		while (true)
		{
			yield return new WaitForSeconds(interval);
			
			// the kind of a piece drawn by lot
			int animIndex = -1;
			if (runners.Count > 0)
			{
				IMicroAnimationRunner drawn = runners[Random.Range(0, runners.Count)];
				// No break: when the drawn runner can run several entries, the last matching one
				// in the array wins.
				for (int i = 0; i < animations.Length; i++)
					if (drawn.CanRun(animations[i]))
						animIndex = i;
			}
			// There are no runners, or the drawn one runs none of the animations: skip this round
			// and wait another interval.
			if (animIndex < 0)
				continue;
			blinking.Clear();
			offsets.Clear();
			foreach (IMicroAnimationRunner r in runners)
			{
				GameObject plane = r.GetPlane();
				if (plane == null || !r.CanRun(animations[animIndex]))
					continue;
				Material m = plane.renderer.material;
				blinking.Add(r);
				// The offsets are kept in step with blinking, so index i restores runner i after
				// blinkTime.
				offsets.Add(m.mainTextureOffset);
				if (!r.IsNotificationOnly())
					m.SetTextureOffset("_MainTex", new Vector2(0.25f, m.mainTextureOffset.y));
				// Phase 1 means the eyes are shut and 2 means they are open again. Refresh sets 0.
				r.NotifyAnimation(animIndex, 1);
			}
			
			yield return new WaitForSeconds(blinkTime);
			
			for (int i = 0; i < blinking.Count; i++)
			{
				if (blinking[i].GetAnimationPhase() != 1)		// refreshed meanwhile
					continue;
				if (!blinking[i].IsNotificationOnly())
					blinking[i].GetPlane().renderer.material.SetTextureOffset("_MainTex", offsets[i]);
				// Runners that Refresh reset during the wait keep whatever texture offset they
				// hold now.
				blinking[i].NotifyAnimation(animIndex, 2);
			}
		}
	}
}
