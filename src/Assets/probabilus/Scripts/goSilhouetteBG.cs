/*
 * Gives the background a parallax effect: each LateUpdate, its x follows the package sample's x
 * times a ratio fixed in Start. For example, a view 16 units wide becomes 10 after dividing by
 * 1.6, so the ratio is 11.5 / 10 = 1.15.
 */
using UnityEngine;

public class goSilhouetteBG : MonoBehaviour {

	float parallaxRatio;
	
	public GameObject packageSample;	// find "PF_package" from Packages - 1.5 f
	
	// Use this for initialization
	void Start () {
		Vector3 cornerBL = Camera.mainCamera.ScreenToWorldPoint(new Vector3(0, 0, Camera.mainCamera.nearClipPlane));
        Vector3 cornerTR = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, Camera.mainCamera.nearClipPlane));
        float worldWidth = cornerTR.x - cornerBL.x;
		
		worldWidth = worldWidth / 1.6f;
		
		this.parallaxRatio = 11.5f / worldWidth;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// With no sample assigned, the background stays where it is.
		if (packageSample != null)
		{
			this.transform.position = new Vector3(packageSample.transform.position.x * parallaxRatio, 
				this.gameObject.transform.position.y, 
				this.gameObject.transform.position.z);
		}
	}
}
