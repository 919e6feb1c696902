/*
 * Lays out the package menu's top-bar elements once in Start, using the screen size in pixels and
 * the size bucket in GameData.Instance.ScreenType. Each of the four buckets has its own fixed
 * offsets for the acorn icon, the back button and three digit slots, measured from the screen
 * width and height. Only the x and y of each pixelInset change; width and height come from the
 * existing inset. The top-bar background is stretched to the full screen width. A ScreenType that
 * matches none of the constants leaves every inset unchanged.
 */
using UnityEngine;

public class Menu_packageMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
        GUITexture gt = null;

        int screenY = Screen.height;
        int screenX = Screen.width;

        // Logs the resolution as width, "X", height, for example "1280X720".
        PxLogger.Log(screenX.ToString() + "X" + screenY.ToString());

        // Each offset is subtracted from the screen width or height, so an element stays the same
        // number of pixels from the right and top edges at any resolution.
        if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
        {
            gt = mgUnityUtils.FindChild(gameObject, "acorn").GetComponent<GUITexture>();
            // Example: on a 480 by 320 screen in the small bucket, the acorn inset starts at (448,
            // 288).
            gt.pixelInset = new Rect(screenX - 32, screenY - 32, gt.pixelInset.width, gt.pixelInset.height);

            gt = mgUnityUtils.FindChild(gameObject, "btn_back").GetComponent<GUITexture>();
            gt.pixelInset = new Rect(8, screenY - 43, gt.pixelInset.width, gt.pixelInset.height);

            // In the small bucket the digit slots are 14 pixels apart (88, 74, 60); slot 1 is the
            // leftmost and holds hundreds.
            gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1").GetComponent<GUITexture>();
            gt.pixelInset = new Rect(screenX - 88, screenY - 30, gt.pixelInset.width, gt.pixelInset.height);
            gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2").GetComponent<GUITexture>();
            gt.pixelInset = new Rect(screenX - 74, screenY - 30, gt.pixelInset.width, gt.pixelInset.height);
            gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3").GetComponent<GUITexture>();
            gt.pixelInset = new Rect(screenX - 60, screenY - 30, gt.pixelInset.width, gt.pixelInset.height);

            // Subtracting the bar's own height puts its top edge at the top of the screen, and its
            // width becomes the full screen width.
            gt = mgUnityUtils.FindChild(gameObject, "topBar_BG").GetComponent<GUITexture>();
            gt.pixelInset = new Rect(0, screenY - gt.pixelInset.height,
                screenX, gt.pixelInset.height);


        }
        else
            if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM)
            {
                gt = mgUnityUtils.FindChild(gameObject, "acorn").GetComponent<GUITexture>();
                gt.pixelInset = new Rect(screenX - 58, screenY - 55, gt.pixelInset.width, gt.pixelInset.height);

                gt = mgUnityUtils.FindChild(gameObject, "btn_back").GetComponent<GUITexture>();
                gt.pixelInset = new Rect(10, screenY - 75, gt.pixelInset.width, gt.pixelInset.height);

                gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1").GetComponent<GUITexture>();
                // In the medium bucket the digit slots are 24 pixels apart (146, 122, 98).
                gt.pixelInset = new Rect(screenX - 146, screenY - 55, gt.pixelInset.width, gt.pixelInset.height);
                gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2").GetComponent<GUITexture>();
                gt.pixelInset = new Rect(screenX - 122, screenY - 55, gt.pixelInset.width, gt.pixelInset.height);
                gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3").GetComponent<GUITexture>();
                gt.pixelInset = new Rect(screenX - 98, screenY - 55, gt.pixelInset.width, gt.pixelInset.height);
                gt = mgUnityUtils.FindChild(gameObject, "topBar_BG").GetComponent<GUITexture>();
                gt.pixelInset = new Rect(0, screenY - gt.pixelInset.height,
                    screenX, gt.pixelInset.height);


            }
            else
                if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE)
                {
                    gt = mgUnityUtils.FindChild(gameObject, "acorn").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 72, screenY - 68, gt.pixelInset.width, gt.pixelInset.height);

                    gt = mgUnityUtils.FindChild(gameObject, "btn_back").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(12, screenY - 97, gt.pixelInset.width, gt.pixelInset.height);

                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1").GetComponent<GUITexture>();
                    // In the large bucket the digit slots are 32 pixels apart (185, 153, 121).
                    gt.pixelInset = new Rect(screenX - 185, screenY - 65, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 153, screenY - 65, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 121, screenY - 65, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "topBar_BG").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(0, screenY - gt.pixelInset.height,
                        screenX, gt.pixelInset.height);
                }
                else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE)
                {
                    gt = mgUnityUtils.FindChild(gameObject, "acorn").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 115, screenY - 109, gt.pixelInset.width, gt.pixelInset.height);

                    gt = mgUnityUtils.FindChild(gameObject, "btn_back").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(19, screenY - 155, gt.pixelInset.width, gt.pixelInset.height);

                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1").GetComponent<GUITexture>();
                    // In the huge bucket the digit slots are 51 pixels apart (296, 245, 194).
                    gt.pixelInset = new Rect(screenX - 296, screenY - 104, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 245, screenY - 104, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(screenX - 194, screenY - 104, gt.pixelInset.width, gt.pixelInset.height);
                    gt = mgUnityUtils.FindChild(gameObject, "topBar_BG").GetComponent<GUITexture>();
                    gt.pixelInset = new Rect(0, screenY - gt.pixelInset.height,
                        screenX, gt.pixelInset.height);
                }
	}
	
}
