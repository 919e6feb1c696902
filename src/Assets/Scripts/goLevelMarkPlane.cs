/*
 * Sits on a level marker's plane. At start it lifts the number collector slightly, and
 * MarkLevelAnimationEnd passes control to the parent goLevelMark to open the level.
 */
using UnityEngine;


public class goLevelMarkPlane: MonoBehaviour
{
	// ----------------------------------------------
	
	
	// ----------------------------------------------
	
	
	// Use this for initialization
	void Start ()
	{
        GameObject collector = mgUnityUtils.FindChild(gameObject, "PF_numbersCollector");

        if (collector != null)
            collector.transform.localPosition = new Vector3(0f, 0.07f, 0f);
	}

    void MarkLevelAnimationEnd()
    {
        goLevelMark levelMarkObj = gameObject.transform.parent.GetComponent<goLevelMark>();
        levelMarkObj.RedirectSelectedLevel();
    }
}
