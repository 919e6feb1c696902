/*
 * Full-screen black overlay that fades out when it starts and covers screen switches.
 */
using UnityEngine;

public class Black : MonoBehaviour {

    // Use this for initialization
	void Start () {

        int screenHeight = Screen.height;
        int screenWidth = Screen.width;

        GUITexture gui = this.GetComponent<GUITexture>();
        // An inset centered on the object and sized to the whole screen.
        gui.pixelInset = new Rect(-screenWidth / 2.0f, -screenHeight / 2.0f, screenWidth, screenHeight);

        this.gameObject.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, 1.0f);

        this.animation.Play("ANIM_BlackFadeOut");

	}

    /// <summary>
    /// Makes the overlay opaque, then lets BaseCamera swap screens behind it.
    /// </summary>
    void LoadScreenEnd()
    {
        this.gameObject.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, 1.0f);
        BaseCamera.LoadScreenEnd();
    }

    void DisableBlack()
    {
        this.gameObject.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        this.gameObject.SetActive(false);
    }


}
