/*
 * Places a translucent gray GUITexture just below and slightly left of the screen projection of a
 * world point, at the world origin on start.
 */
using UnityEngine;


public class goAnimatedHand: MonoBehaviour
{
	// ----------------------------------------------


	// ----------------------------------------------
	
	
	// Use this for initialization
	void Start ()
	{
        SetWorldPosition(0, 0);
	}
    
    public void SetWorldPosition(int x, int y)
    {
        Vector3 zeroPointInGUI = Camera.mainCamera.WorldToScreenPoint(new Vector3(x, y, 0));

        Rect pixelInset = gameObject.guiTexture.pixelInset;

        // Inset x is 17 px left of the point, and the top edge sits 5% of screen height below it.
        // Example: point (400,300), height 64, screen 800 gives x 383, y 300-64-40 = 196.
        gameObject.guiTexture.pixelInset = new Rect(zeroPointInGUI.x - 17,
                                                    zeroPointInGUI.y - pixelInset.height - 0.050f * Screen.height,
                                                    pixelInset.width,
                                                    pixelInset.height);
        gameObject.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
    }
	
    
	// Update is called once per frame
	void Update ()
    {
	}
}
