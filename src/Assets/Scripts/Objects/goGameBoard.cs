/*
 * Sets up the board background and the level-complete overlay. _Init, run from Start, caches the
 * BG_levelMenuComplete child, loads a background texture onto the BG/Plane child's shared
 * material, and hides the overlay. The texture is picked by package and texture quality.
 * StartLevelCompleteAnimation later shows the overlay, starts its slide and plays its entry clip.
 */
using UnityEngine;

public class goGameBoard : MonoBehaviour {
	
	public GameObject	BG_levelMenuComplete;
	
	void Start () {
		_Init ();
	}
	public void _Init()
	{
		BG_levelMenuComplete = mgUnityUtils.FindChild(gameObject, "BG_levelMenuComplete");
		
		GameObject bg = mgUnityUtils.FindChild(gameObject, "BG");
		
		GameObject plane = mgUnityUtils.FindChild(bg, "Plane");

		Texture t = null;
		
		string quality = null;
		// A TextureType of 3 picks the high folder, and every other value picks the low one.
		if(GameData.Instance.TextureType != 3)
			 quality = "_Dynamic_Low";
		else quality = "_Dynamic_High";
		
		// Package ids 1 to 3 each pick their own background, and any other id falls through to the
		// last branch.
		if(GameData.Instance.packageId == 1)
		{
			t = (Texture)Resources.Load("Textures/" + quality + "/BG_forest_spring");
		}
		else if(GameData.Instance.packageId == 2)
		{
			t = (Texture)Resources.Load("Textures/" + quality + "/BG_forest_snow");
		}
		else if(GameData.Instance.packageId == 3)
		{
			t = (Texture)Resources.Load("Textures/" + quality + "/BG_swamp");
		}
		else
		{
			t = (Texture)Resources.Load("Textures/" + quality + "/BG_wildWest");
		}
	
		mgUnityUtils.getSafeSharedMaterial(plane).mainTexture = t;
		
		BG_levelMenuComplete.SetActive (false);
	}
	
	public void Clear()
	{
		// With the variable at 1, goBGLevelMenuComplete.Update sets its inset x to Screen.width,
		// which places the overlay just past the right edge.
		BG_levelMenuComplete.GetComponent<enAnimatedVariable>().variable = 1.0f;
	}
	
	public void StartLevelCompleteAnimation() 
	{ 
		BG_levelMenuComplete.SetActive (true);
		BG_levelMenuComplete.GetComponent<goBGLevelMenuComplete>().StartWork();
		BG_levelMenuComplete.animation.Play("ANIM_levelComplete_BG_goIn"); 
	}
}
