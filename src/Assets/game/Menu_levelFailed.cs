/*
 * Places the level-failed window's children once at Start, using one hard-coded layout for each of
 * four screen types in GameData.Instance.ScreenType. Each element gets a new x and y, offset from
 * the screen centre (width / 2, height / 2), while its width and height are kept. The strip is the
 * exception: it always starts at x 0. If the screen type matches none of the four, the positions
 * are left as they were.
 */
using UnityEngine;

public class Menu_levelFailed : MonoBehaviour {

    void Start() {
        // One variable is reused for each child in turn; FindChild and GetComponent must succeed
        // for every named child, or the next line fails.
        GUITexture tex = null;
        
        // Screen sizes are ints, so the halves truncate. Example: a height of 1135 gives a centre
        // y of 567.
        int height = Screen.height;
        int width = Screen.width;
 
        // move iPhone buttons for iphone
        if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
        {
            // Small layout: the three buttons share a row 114 px below the centre, at x offsets
            // -100 (restart), -22 (menu) and +56 (undo), which is 78 px apart.
            tex = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(0, height / 2 - 105, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 22, height / 2 - 114, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 + 56, height / 2 - 114, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 100, height / 2 - 114, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            // The failed title sits above the centre, and the opponent image sits between the
            // title and the button row.
            tex.pixelInset = new Rect(width / 2 - 69, height / 2 + 92, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 60, height / 2 - 58, tex.pixelInset.width, tex.pixelInset.height);

        // move iPad buttons for iPad
        } else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM) {
            // Medium layout: the buttons are 170 px below the centre and 140 px apart (-180, -40,
            // +100).
            tex = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(0, height / 2 - 155, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 40, height / 2 - 170, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 + 100, height / 2 - 170, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 180, height / 2 - 170, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 120, height / 2 + 130, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 100, height / 2 - 95, tex.pixelInset.width, tex.pixelInset.height);

        // move Iphone 4 buttons for Iphone 4
        } else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE) {
            // Large layout: the buttons are 232 px below the centre and 180 px apart (-232, -52,
            // +128). Example: with a height of 960, the strip's y is 480 - 210 = 270.
            tex = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(0, height / 2 - 210, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 52, height / 2 - 232, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 + 128, height / 2 - 232, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 232, height / 2 - 232, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 165, height / 2 + 172, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 128, height / 2 - 121, tex.pixelInset.width, tex.pixelInset.height);

        // move Iphone 5 buttons for Iphone 5        
        } else if (GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE) {
            // Huge layout: the buttons are 348 px below the centre and 270 px apart (-348, -78,
            // +192).
            tex = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(0, height / 2 - 315, tex.pixelInset.width, tex.pixelInset.height);

            tex = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 78, height / 2 - 348, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 + 192, height / 2 - 348, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 348, height / 2 - 348, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 240, height / 2 + 258, tex.pixelInset.width, tex.pixelInset.height);
            
            tex = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            tex.pixelInset = new Rect(width / 2 - 196, height / 2 - 181, tex.pixelInset.width, tex.pixelInset.height);                
        }
    }
}
