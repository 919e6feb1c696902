/*
 * Shows a promotional popup in one of two modes. If a child named BG_packageMenu_shadow exists, it
 * runs over the main menu: opaque background, fading shadow, and the start-menu animation stopped.
 * Otherwise it runs in pause mode. The background is transparent and the popup is centered in the
 * screen area right of the pause side bar. Each frame it checks the shared GameData raycast for a
 * released touch. The background opens the games market, and the close child dismisses the popup
 * in main-menu mode only.
 */
using UnityEngine;


public class adCryptica: MonoBehaviour
{
	// ----------------------------------------------
	public GameObject close;

	
	/// <summary>
	/// Whether Start finds this child decides isPause.
	/// </summary>
	private GameObject BG_packageMenu_shadow;
	private GameObject BG;
	private bool	isPause;
	// ----------------------------------------------
	
	
	// Use this for initialization
	void Start ()
	{
		// Raised while the popup is open; both main-menu exit paths lower it again.
		GameData.Instance.isGUILayerActive = true;

        // Any Inspector value for close is replaced by this lookup.
        close = mgUnityUtils.FindChild(gameObject, "close");
        BG = mgUnityUtils.FindChild(gameObject, "BG");


        BG_packageMenu_shadow = mgUnityUtils.FindChild(gameObject, "BG_packageMenu_shadow");

        if (BG_packageMenu_shadow != null)
        {
            isPause = false;

            BG.renderer.material.color = new Color(1f, 1f, 1f, 1f);

            // Animation:
            mgUnityUtils.getSafeSharedMaterial(BG_packageMenu_shadow).color = new Color(1f, 1f, 1f, 0f);
            // Fades in from the zero alpha just set on the shadow material.
            BG_packageMenu_shadow.animation.Play("ANIM_MaterialFadeInBlackShadow");

            // ----------------------------------------------
            preloadStartMenu.Instance.StopAnimation();
            // ----------------------------------------------
        }
        else
        {
            isPause = true;

            BG.renderer.material.color = new Color(1f, 1f, 1f, 0f);

            Vector3 mainStartWorldScreen = Camera.mainCamera.ScreenToWorldPoint(new Vector2(0f, 0f));
            Vector3 mainEndWorldScreen = Camera.mainCamera.ScreenToWorldPoint(new Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height));
            float mainScreenSizeX = mainEndWorldScreen.x - mainStartWorldScreen.x;
            float mainScreenSizeY = mainEndWorldScreen.y - mainStartWorldScreen.y;

            Rect mainGuiTextureRect = Menu_pauseLogic.Instance.BG_side_bar.guiTexture.pixelInset;
            Vector3 popupSizeMainScreenPoint = Camera.mainCamera.WorldToScreenPoint(new Vector3(mainStartWorldScreen.x + BG.collider.bounds.size.x,
                                                                                                mainEndWorldScreen.y + BG.collider.bounds.size.y,
                                                                                                0f));

            // Centers the popup in the free space right of the side bar. Example: screen 1000 px,
            // bar 200, popup 300 gives 200 + 250 + 150 = 600, the middle of 200..1000.
            float popupPositionScreenX = mainGuiTextureRect.width + (UnityEngine.Screen.width - (mainGuiTextureRect.width + popupSizeMainScreenPoint.x)) / 2f + popupSizeMainScreenPoint.x / 2f;
            // The terms cancel to half the screen height, so the popup is centered vertically.
            float popupPositionScreenY =                            (UnityEngine.Screen.height - popupSizeMainScreenPoint.y)                        / 2f + popupSizeMainScreenPoint.y / 2f;

            Vector3 worldPosVector = Camera.mainCamera.ScreenToWorldPoint(new Vector3(popupPositionScreenX, popupPositionScreenY, 0f));
            // Depth is fixed at -5 whatever the projected z.
            Vector3 actualPosVector = new Vector3(worldPosVector.x, worldPosVector.y, -5f);

            gameObject.transform.position = actualPosVector;

            BG.transform.localPosition = Vector3.zero;
        }
	}
	
	
	// Update is called once per frame
	void Update ()
	{
        HandleUserTouchObject();
	}



    public void HandleUserTouchObject()
    {
        // Acts only on a released touch whose raycast hit a collider with a game object.
        if (GameData.Instance.inputRaycastResult &&
            GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Ended &&
            GameData.Instance.inputRaycastHit.collider != null && GameData.Instance.inputRaycastHit.collider.gameObject != null)
        {
            if (isPause == false)
            {
                // Close pop-up
                if (close == GameData.Instance.inputRaycastHit.collider.gameObject)
                {
                    GameData.Instance.isGUILayerActive = false;

                    Menu_mainMenuLogic.Instance.ButtonsFadeIn();

                    preloadStartMenu.Instance.StartAnimation();

                    Destroy(gameObject);
                }
                else if (BG == GameData.Instance.inputRaycastHit.collider.gameObject)
                {
                    // Same dismissal steps as close, after opening the market.
                    GameData.Instance.RedirectToMarketGames(0);

                    GameData.Instance.isGUILayerActive = false;

                    Menu_mainMenuLogic.Instance.ButtonsFadeIn();

                    preloadStartMenu.Instance.StartAnimation();

                    Destroy(gameObject);
                }
            }
            else
            {
                // In pause mode only the background responds; touching close does nothing.
                if (BG == GameData.Instance.inputRaycastHit.collider.gameObject)
                {
                    GameData.Instance.RedirectToMarketGames(0);

                    GameData.Instance.MessagesManager.ApproveWindow(1);

                    Destroy(gameObject);
                }
            }
        }
    }
}
