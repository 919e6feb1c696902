/*
 * Repositions the level menu's top-bar elements once, in Start, by rewriting each child
 * GUITexture's pixelInset from the current Screen size and the GameData.ScreenType bucket. Each of
 * the four branches places the same six children: the acorn icon, the back button, three digit
 * slots and the bar background. Each bucket uses its own fixed pixel offsets and keeps each
 * texture's own width and height. The digit slots placed here are the ones Menu_levelMenuLogic
 * fills with the star count, and number_3 is the one nearest the acorn. Screen size is read only
 * here, so a later resize does not move anything.
 */
using UnityEngine;

public class Menu_levelMenu : MonoBehaviour
{
	void Start()
	{        
        GUITexture tempTexture = null;
		// The screen size is read once. Each x below is either a fixed distance from the left or
		// width minus a distance, and each y is height minus a distance, so elements keep their
		// distance from the top and right values at any resolution.
		int height = Screen.height;
		int width = Screen.width;
		// At most one branch runs. A ScreenType that matches none of the four constants leaves
		// every inset as it was authored in the scene.
		if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_SMALL)
		{
			tempTexture = mgUnityUtils.FindChild(gameObject,"acorn").GetComponent<GUITexture>();
			// On a 480x320 screen the acorn inset starts at (448, 288). Width and height are
			// copied from the current inset, so only the position changes.
			tempTexture.pixelInset = new Rect( width - 32, height - 32, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_back").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 8.0f, height - 43.0f, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_1").GetComponent<GUITexture>();
			// The three digit slots share one y and step 14 px apart (88, 74 and 60 from width),
			// which puts number_3 nearest the acorn. The other buckets keep this order with steps
			// of 24, 32 and 51 px.
			tempTexture.pixelInset = new Rect( width - 88, height - 30, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_2").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 74, height - 30, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_3").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 60, height - 30, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"topBar_BG").GetComponent<GUITexture>();
			// The bar background is stretched to the full screen width, and its y is height minus
			// its own height, so its top edge lands on height whatever texture height the scene
			// gives it.
			tempTexture.pixelInset = new Rect( 0, height - tempTexture.pixelInset.height, width, tempTexture.pixelInset.height);		
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_MEDIUM)
		{
			tempTexture = mgUnityUtils.FindChild(gameObject,"acorn").GetComponent<GUITexture>();
			// The medium bucket has the same six elements in the same order with larger offsets;
			// for example, the back button moves from x 8, height - 43 to x 10, height - 75.
			tempTexture.pixelInset = new Rect( width - 58, height - 55, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_back").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 10.0f, height - 75.0f, tempTexture.pixelInset.width, tempTexture.pixelInset.height);

			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_1").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 146, height - 55, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_2").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 122, height - 55, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_3").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 98, height - 55, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"topBar_BG").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 0, height - tempTexture.pixelInset.height, width, tempTexture.pixelInset.height);		
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_LARGE)
		{
			tempTexture = mgUnityUtils.FindChild(gameObject,"acorn").GetComponent<GUITexture>();
			// The large bucket puts the acorn 72 px back from width and 68 px back from height,
			// and the digits at 185, 153 and 121 from width.
			tempTexture.pixelInset = new Rect( width - 72, height - 68, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_back").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 12.0f, height - 97.0f, tempTexture.pixelInset.width, tempTexture.pixelInset.height);

			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_1").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 185, height - 65, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_2").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 153, height - 65, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_3").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 121, height - 65, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"topBar_BG").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 0, height - tempTexture.pixelInset.height, width, tempTexture.pixelInset.height);		
		}
		else if(GameData.Instance.ScreenType == Constants.SCREEN_TYPE_HUGE)
		{
			tempTexture = mgUnityUtils.FindChild(gameObject,"acorn").GetComponent<GUITexture>();
			// The huge bucket has the largest offsets. On a 2048-px-wide screen the three digit
			// slots start at x 1752, 1803 and 1854.
			tempTexture.pixelInset = new Rect( width - 115, height - 109, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			tempTexture = mgUnityUtils.FindChild(gameObject,"btn_back").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 19.0f, height - 155.0f, tempTexture.pixelInset.width, tempTexture.pixelInset.height);
			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_1").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 296, height - 104, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_2").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 245, height - 104, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"text_achievedAcorns_number_3").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( width - 194, height - 104, tempTexture.pixelInset.width, tempTexture.pixelInset.height);			
			tempTexture = mgUnityUtils.FindChild(gameObject,"topBar_BG").GetComponent<GUITexture>();
			tempTexture.pixelInset = new Rect( 0, height - tempTexture.pixelInset.height, width, tempTexture.pixelInset.height);		
		}
	}
}
