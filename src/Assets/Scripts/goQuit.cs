/*
 * Runs the quit-confirmation popup. Start publishes the static Instance, finds both buttons and
 * raises the GUI-layer flag. It also shows a translucent gray shadow from the parent, stops the
 * start-menu animation and fades the menu buttons out. Each frame it checks for a released touch
 * on a button. "not" reverses these steps and destroys the parent object, shadow included; "yes"
 * quits the application.
 */
using UnityEngine;


public class goQuit : MonoBehaviour
{
    // ----------------------------------------------
    public static goQuit Instance;

    /// <summary>
    /// Inspector values for both buttons are replaced by the lookups in Start.
    /// </summary>
    public GameObject button_not;
    public GameObject button_yes;

    // ----------------------------------------------


    // Use this for initialization
    void Start()
    {
        Instance = this;

        button_not = mgUnityUtils.FindChild(gameObject, "button_not");
        button_yes = mgUnityUtils.FindChild(gameObject, "button_yes");

        GameData.Instance.isGUILayerActive = true;

        // -------------------------------------------
        GameObject BG_packageMenu_shadow = mgUnityUtils.FindChild(gameObject.transform.parent.gameObject, "BG_packageMenu_shadow");
        BG_packageMenu_shadow.SetActive(true);
        BG_packageMenu_shadow.renderer.material.color = new Color(0.50196081f, 0.50196081f, 0.50196081f, 0.36862746f);
        // -------------------------------------------

		
	// ----------------------------------------------
	preloadStartMenu.Instance.StopAnimation();

	Menu_mainMenuLogic.Instance.ButtonsFadeOut();
    }

    // Update is called once per frame
    void Update()
    {
        HandleUserTouchObject();
    }

    public void HandleUserTouchObject()
    {
        if (GameData.Instance.input != null && GameData.Instance.inputRaycastResult && GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
        {
            // Compared against the hit's transform, which is only read once the raycast has hit
            // something.
            if (button_not.gameObject == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                PxLogger.Log("No!");
				
				// ----------------------------------------------
				preloadStartMenu.Instance.StartAnimation();
				// ----------------------------------------------
				
                GameData.Instance.isGUILayerActive = false;
                Destroy(gameObject.transform.parent.gameObject);

			// ----------------------------------------------
			Menu_mainMenuLogic.Instance.ButtonsFadeIn();
			// ----------------------------------------------
            }
            else if (button_yes.gameObject == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                PxLogger.Log("Yes!");

                GameData.Instance.isGUILayerActive = false;

                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Lets outside code close the popup: clears the flag and destroys the parent, without
    /// restarting the animation or fading the buttons in. The inner call with an argument binds to
    /// UnityEngine.Object.Destroy, not this method.
    /// </summary>
    public void Destroy()
    {
        GameData.Instance.isGUILayerActive = false;
        if (gameObject.transform.parent != null && gameObject.transform.parent.gameObject != null)
            Destroy(gameObject.transform.parent.gameObject);
    }
}
