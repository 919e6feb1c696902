/*
 * Places a hand object and plays its animations. PositionHand moves it and sets its alpha to zero.
 * MoveHand stores a clip name and delay, then starts Run by name, which waits that delay before
 * playing the clip.
 */
using UnityEngine;
using System.Collections;

public class goHandHelper : MonoBehaviour {
	
	public static goHandHelper Instance = null;
	
	public string animationName;
	
	public float delay = 0;
	
	void Start () {
		Instance = this;
	}
	
	public void PositionHand(float x, float y, float z)
	{
		transform.localPosition = new Vector3(x,y,z);
		
		renderer.material.color = new Color(1,1,1,0);
	}
	
	public IEnumerator Run()
	{
		yield return new WaitForSeconds(delay);
		
		animation.Play(animationName);
	}
	
	public void MoveHand(string name, float delay)
	{
		animationName = name;
		this.delay = delay;	
			
		StartCoroutine("Run");
	}
	
	void Update () {
		
	}
}
