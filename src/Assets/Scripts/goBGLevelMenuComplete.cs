/*
 * Slides a square level-complete background in from the right. StartWork shows one of two
 * children, chosen by the page of the current level, and caches the enAnimatedVariable that drives
 * the slide. Update relies on both being set and turns that variable into the horizontal pixel
 * inset every frame.
 */
using UnityEngine;

public class goBGLevelMenuComplete : MonoBehaviour {
	
	private GameObject BG_packageMenu_baseColor;
	private GameObject BG_packageMenu_hard;
	
	private GameObject currentBG;
	
	private enAnimatedVariable slide;
	
	void Start() 
	{
		
	}
	
	public void StartWork()
	{
		BG_packageMenu_baseColor = mgUnityUtils.FindChild(gameObject, "BG_packageMenu_baseColor");
		BG_packageMenu_hard = mgUnityUtils.FindChild(gameObject, "BG_packageMenu_hard");
		
		int page = Constants.GetPageIdByLevelId(GameData.Instance.packageId,GameData.Instance.levelId);

		if(page == 0)
		{
			currentBG = BG_packageMenu_baseColor;
			BG_packageMenu_hard.SetActive(false);
			BG_packageMenu_baseColor.SetActive(true);
		}
		else
		{
			currentBG = BG_packageMenu_hard;
			BG_packageMenu_baseColor.SetActive (false);
			BG_packageMenu_hard.SetActive(true);
		}
		
		// The square starts fully off the right edge, and the vertical offset centres it: a
		// 1000x600 screen gives y = (600-1000)/2 = -200.
		currentBG.guiTexture.pixelInset = new Rect(Screen.width, (Screen.height - Screen.width) / 2, Screen.width, Screen.width);
		slide = GetComponent<enAnimatedVariable>();
	}
	
	void Update () {
		int insetX = (int)(slide.variable * Screen.width);
		
		// Negative variable values are clamped so the texture stops at the left edge.
		if(insetX < 0) insetX = 0;
		currentBG.guiTexture.pixelInset = new Rect(insetX, (Screen.height - Screen.width) / 2, Screen.width, Screen.width);
	}
	
	private void OnAnimationEnd()
	{
		preloadGame.Instance.StartScoreBoard();
	}
}
