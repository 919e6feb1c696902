/*
 * Instantiates a GUI prefab chosen by pfName and the current screen size, and records each
 * instance in a static list shared by all loaders. Start calls Restart, which loads the prefab the
 * first time and instantiates a new copy on every call.
 */
using System.Collections.Generic;
using UnityEngine;

public class PrefabResolutionLoader : MonoBehaviour
{
	public string pfName;
	private GameObject pf;

	public PrefabResolutionLoader ()
	{
	}

	/// <summary>
	/// Static, so it spans every loader. Destroyed objects compare equal to null and stay in the
	/// list until DestroyAll clears it.
	/// </summary>
	static public List<GameObject> Currents = new List<GameObject> ();

	public void LoadResource ()
	{
		if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL) {
			// With pfName "Pause" on a small screen, the path is GUI/Pause/PF_Pause_Small; any
			// type other than small, medium or large loads the Huge variant.
			pf = (GameObject)Resources.Load ("GUI/" + pfName + "/PF_" + pfName + "_Small");
		} else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM) {
			pf = (GameObject)Resources.Load ("GUI/" + pfName + "/PF_" + pfName + "_Medium");
		} else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE) {
			pf = (GameObject)Resources.Load ("GUI/" + pfName + "/PF_" + pfName + "_Large");
		} else {
			pf = (GameObject)Resources.Load ("GUI/" + pfName + "/PF_" + pfName + "_Huge");
		}
		PxLogger.Log ("Loaded Resource: " + pfName);
		if (pf == null) {
			PxLogger.Log ("cannot load:GUI/" + pfName + "/PF_" + pfName);
		}
	}

	void Start ()
	{
		Restart ();
	}

	public void Restart ()
	{
		// The loaded prefab is cached, so later calls skip the load.
		if (pf == null) {
			LoadResource ();
		}
		GameObject newGo = (GameObject)Instantiate (pf);
		if (newGo != null) {
			Currents.Add (newGo);
		}
	}

	public static GameObject GetCurrentByName (string name)
	{
		for (int i = 0; Currents != null && i < Currents.Count; i++) {
			// Matches on a substring, so the first live object whose name contains the text is
			// returned.
			if (Currents [i] != null && Currents [i].name.Contains (name)) {
				return Currents [i];
			}
		}
		return null;
	}

	public static int CountAlive ()
	{
		int    count = 0;
		for (int i = 0; i < Currents.Count; i++) {
			GameObject go = Currents [i];
			if (go != null) {
				count++;
			}
		}
		return count;
	}

	public static void DestroyAll ()
	{
		for (int i = 0; i < Currents.Count; i++) {
			GameObject go = Currents [i];
			if (go != null) {
				Destroy (go);
			}
		}
		Currents.Clear ();
	}
}
