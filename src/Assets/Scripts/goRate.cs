/*
 * Runs the rate-the-game popup over the in-game menu. Start publishes the static Instance, finds
 * its buttons and raises the GUI-layer flag. It also shows a translucent shadow found under the
 * parent. A released touch on rate logs an analytics event, saves that the player rated, shows the
 * in-game menu again and opens the market. Close only shows the menu again. Every exit destroys
 * the parent object.
 */
using UnityEngine;


public class goRate : MonoBehaviour
{
    // ----------------------------------------------
    private GameObject button_Close;
    private GameObject button_Rate;
    public static goRate Instance;

    // ----------------------------------------------


    // Use this for initialization
    void Start ()
    {
        Instance = this;

        button_Close = mgUnityUtils.FindChild(gameObject, "button_Close");
        button_Rate = mgUnityUtils.FindChild(gameObject, "button_Rate");

        GameData.Instance.isGUILayerActive = true;

        // -------------------------------------------
        GameObject BG_packageMenu_shadow = mgUnityUtils.FindChild(gameObject.transform.parent.gameObject, "BG_packageMenu_shadow");
        BG_packageMenu_shadow.SetActive(true);
        // Gray at about 37% alpha dims what lies behind the popup.
        BG_packageMenu_shadow.renderer.material.color = new Color(0.50196081f, 0.50196081f, 0.50196081f, 0.36862746f);
        // -------------------------------------------
    }
	
    // Update is called once per frame
    void Update ()
    {
        HandleUserTouchObject();
    }

    public void HandleUserTouchObject()
    {
        if (GameData.Instance.input != null && GameData.Instance.inputRaycastResult && GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
        {
            if (button_Rate.gameObject == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                PxLogger.Log("RATED!");

                // ----------------------------------------------
                mgAnalytics.LogEvent("game", "actions", "rate", "popup", 1);
                // ----------------------------------------------

                GameData.Instance.IsPreviouslyRated = true;
                // Saved right after the rated flag is set, so the flag is stored.
                GameData.Instance.DatabaseManager.SaveState();

                GameData.Instance.isGUILayerActive = false;

                // The GUI flag is lowered before the in-game menu returns.
                BaseCamera.GUIHolder.ShowInGameMenu();

                GameData.Instance.RedirectToMarket(false, true);

                Destroy(gameObject.transform.parent.gameObject);
            }
            else if (button_Close.gameObject == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                GameData.Instance.isGUILayerActive = false;

                BaseCamera.GUIHolder.ShowInGameMenu();

                Destroy(gameObject.transform.parent.gameObject);
            }
        }
    }

    /// <summary>
    /// Same effect as the close button, for callers outside touch handling; the inner call with an
    /// argument binds to UnityEngine.Object.Destroy.
    /// </summary>
    public void Destroy()
    {
        GameData.Instance.isGUILayerActive = false;
        BaseCamera.GUIHolder.ShowInGameMenu();
        Destroy(gameObject.transform.parent.gameObject);
    }
}
