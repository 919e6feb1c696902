using UnityEngine;

public class goSilhouetteBG : MonoBehaviour {

	float dx;
	
	public GameObject packageSample;	// find "PF_package" from Packages - 1.5 f
	
	// Use this for initialization
	void Start () {
		Vector3 cornerBL = Camera.mainCamera.ScreenToWorldPoint(new Vector3(0, 0, Camera.mainCamera.nearClipPlane));
        Vector3 cornerTR = Camera.mainCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, Camera.mainCamera.nearClipPlane));
        float dx = cornerTR.x - cornerBL.x;
		
		dx = dx / 1.6f;
		
		this.dx = 11.5f / dx;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if (packageSample != null)
		{
			this.transform.position = new Vector3(packageSample.transform.position.x * dx, 
				this.gameObject.transform.position.y, 
				this.gameObject.transform.position.z);
		}
	}
}
