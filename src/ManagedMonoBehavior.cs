using UnityEngine;

// Base of the four screen drivers (preloadStartMenu, preloadPackageMenu, preloadLevelMenu, preloadGame).
// Their screens are switched on and off with SetActive; each driver runs its Start() again from
// OnEnable once it was started before: isDefInitiated says whether the first Start has run.
public class ManagedMonoBehavior : MonoBehaviour
{
	protected bool isDefInitiated = false;

	public void OnEnable()
	{
	}

	public void OnDisable()
	{
	}

	public void Start()
	{
		isDefInitiated = true;
	}
}
