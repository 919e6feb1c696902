/*
 * Scales a GUI texture each frame by a and shifts its origin by b times its original size, using
 * the rectangle captured on the first Update.
 */
using UnityEngine;

public class enStampAnimationPack : MonoBehaviour
{
	public float a;
	public float b;
	
	private float origWidth = 0f;
	private float origHeight = 0f;
	private float origX = 0f;
	private float origY = 0f;
	
	bool initialDataUpdated = false;
	
    // Use this for initialization
	void Start ()
	{
	}

	void Update ()
	{
		if(initialDataUpdated == false)
		{
			origWidth = this.guiTexture.pixelInset.width;
			origHeight = this.guiTexture.pixelInset.height;
			origX = this.guiTexture.pixelInset.x;
			origY = this.guiTexture.pixelInset.y;
			initialDataUpdated = true;
		}

		// For example, a 100-wide inset at x 0 with a 1.2 and b 0.1 becomes 120 wide at x -10.
		this.guiTexture.pixelInset = new Rect((origX-origWidth*b) , (origY-origHeight*b), origWidth*a, origHeight*a);	
	}
	
}
