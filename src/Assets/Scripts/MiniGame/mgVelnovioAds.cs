/*
 * Loads ad prefabs from inspector-set Resources paths at Start, then spawns one by path or
 * destroys the current one through the static instance set in Awake.
 */
using UnityEngine;

public class mgVelnovioAds : MonoBehaviour {
	/// <summary>
	/// Path of ads in Resources Directory
	/// </summary>
	public string[] adsResourcePath;
	public static mgVelnovioAds Instance;
	public GameObject Current = null;

	private GameObject[] prefabsAds;

	private void Awake() {
		Instance = this;
	}

	// Use this for initialization
	void Start () {

		prefabsAds = new GameObject[this.adsResourcePath.Length];

		for (int i=0; i<this.adsResourcePath.Length; i++) {
			prefabsAds[i] = Resources.Load(this.adsResourcePath[i]) as GameObject;
		}
	}

	public void LoadAd(string adPath) {
		for (int i=0; i<this.adsResourcePath.Length; i++) {
			if (this.adsResourcePath[i].CompareTo(adPath) == 0) {
				// prefabsAds matches adsResourcePath by index, so LoadAd needs Start to have run
				// first.
				Current = Instantiate(this.prefabsAds[i]) as GameObject;
			}
		}
	}

	public void CloseAd() {
		if (Current != null)
			Destroy(Current);
	}

}
