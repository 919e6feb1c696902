using UnityEngine;
using System.Collections;

// The background sounds of a level while it is played: now and then one of the package's
// random sounds of the pieces on the board (enGameSFX.PlayRandomSound).
public class mgBackgroundSounds : MonoBehaviour
{
	public int minInterval = 6;
	public int maxInterval = 12;

	public static mgBackgroundSounds Instance;

	void Awake()
	{
		Instance = this;
	}

	public void Begin()
	{
		// Stopping first keeps a second Begin from running two loops. Stopping by name works only
		// because the loop was started by name.
		StopCoroutine("PlayRandomSounds");
		StartCoroutine("PlayRandomSounds");
	}

	public void End()
	{
		StopCoroutine("PlayRandomSounds");
	}

	IEnumerator PlayRandomSounds()
	{
		while (true)
		{
			// The int overload excludes the maximum, hence +1. The wait is 6 to 12 whole seconds,
			// both included.
			yield return new WaitForSeconds(Random.Range(minInterval, maxInterval + 1));
			enGameSFX.Instance.PlayRandomSound();
		}
	}
}
