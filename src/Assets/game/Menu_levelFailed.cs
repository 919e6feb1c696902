using UnityEngine;

public class Menu_levelFailed : MonoBehaviour {

    void Start() {
        GUITexture go = null;
        
        int height = Screen.height;
        int width = Screen.width;
 
        // move iPhone buttons for iphone
        if (GameData.Instance.ScreenType == 1)
        {
            go = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            go.pixelInset = new Rect(0, height / 2 - 105, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 22, height / 2 - 114, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 + 56, height / 2 - 114, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 100, height / 2 - 114, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 69, height / 2 + 92, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 60, height / 2 - 58, go.pixelInset.width, go.pixelInset.height);

        // move iPad buttons for iPad
        } else if (GameData.Instance.ScreenType == 2) {
            go = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            go.pixelInset = new Rect(0, height / 2 - 155, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 40, height / 2 - 170, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 + 100, height / 2 - 170, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 180, height / 2 - 170, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 120, height / 2 + 130, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 100, height / 2 - 95, go.pixelInset.width, go.pixelInset.height);

        // move Iphone 4 buttons for Iphone 4
        } else if (GameData.Instance.ScreenType == 3) {
            go = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            go.pixelInset = new Rect(0, height / 2 - 210, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 52, height / 2 - 232, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 + 128, height / 2 - 232, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 232, height / 2 - 232, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 165, height / 2 + 172, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 128, height / 2 - 121, go.pixelInset.width, go.pixelInset.height);

        // move Iphone 5 buttons for Iphone 5        
        } else if (GameData.Instance.ScreenType == 5) {
            go = mgUnityUtils.FindChild(gameObject, "blackStrip").GetComponent<GUITexture>();
            go.pixelInset = new Rect(0, height / 2 - 315, go.pixelInset.width, go.pixelInset.height);

            go = mgUnityUtils.FindChild(gameObject, "btn_levelMenu").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 78, height / 2 - 348, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_undo").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 + 192, height / 2 - 348, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "btn_restart").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 348, height / 2 - 348, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "text_failed").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 240, height / 2 + 258, go.pixelInset.width, go.pixelInset.height);
            
            go = mgUnityUtils.FindChild(gameObject, "Opponent_win").GetComponent<GUITexture>();
            go.pixelInset = new Rect(width / 2 - 196, height / 2 - 181, go.pixelInset.width, go.pixelInset.height);                
        }
    }
}
