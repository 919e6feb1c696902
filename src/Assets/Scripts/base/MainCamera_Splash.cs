/*
 * Splash camera that loads the Game scene about 1.2 seconds after its first frame and flags in
 * GameData that the splash just ended.
 */
using System.Collections;
using UnityEngine;

public class MainCamera_Splash : MonoBehaviour {

    private bool redirect;

    // Use this for initialization

    void Start()
    {
        

    }

    public IEnumerator Show()
    {
        yield return new WaitForSeconds(3.0f);

        GameData.Instance.isRightAfterSplash = true;
        
        Application.LoadLevel("Game");
    }

    float firstUpdateTime;
    bool firstUpdate = true;
    void Update()
    {
        // The first frame only records the start time.
        if(firstUpdate)
        {
            firstUpdate = false;
            firstUpdateTime = Time.time;
        }
        else if (Time.time -firstUpdateTime > 1.200f)
        {
            GameData.Instance.isRightAfterSplash = true;
            Application.LoadLevel("Game");
        }
    }
}
