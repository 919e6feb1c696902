/*
 * Main script of the level menu scene. It re-runs Start when re-enabled after initialization, and
 * destroys resolution prefabs on disable. Start resets the map, opens the levels menu and plays
 * the theme, delayed while the map is animating.
 */
using UnityEngine;

/*
 * Classe "main" da cena do menu de fase.
 */
public class preloadLevelMenu : ManagedMonoBehavior
{

    GameObject bgObj;
  
    #region Overrides

    public new void OnEnable()
    {
        bool wasInitiated = isDefInitiated;
        base.OnEnable();
        if(wasInitiated)
        {
            Start();
        }
    }

    public new void OnDisable()
    {
        base.OnDisable();
        if(isDefInitiated)
        {
            PrefabResolutionLoader.DestroyAll();
            
            if (bgObj != null)
            {
                Destroy(bgObj);
            }
        }
    }

    public void Start()
    {
        base.Start();
        
        GameData.Instance.ResetCamera();

        goMap goMap = GetComponentInChildren<goMap>();
        goMap.Reset();
        BaseCamera.GUIHolder.OpenLevelsMenu();

        if (goMap.isAnimating)
        {
            // The delay 4000 * 20 = 80000 is passed to AudioSource.Play as a sample count. Because
            // overrideVolume is false, the theme plays at 0.7.
            enGameMusic.Instance.PlaySound("Ambient\\Theme",1,4000*20,1,0,false);
        }
        else
        {
            enGameMusic.Instance.PlaySound("Ambient\\Theme");
        }
    }

    #endregion
 
    void Update()
    {
    }
}
