using UnityEngine;

public class goStrips : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Plays the strip turn clip once on start; Update does nothing.
		animation.Play("ANIM_strips_turn");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
