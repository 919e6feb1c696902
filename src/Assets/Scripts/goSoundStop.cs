using UnityEngine;


public class goSoundStop: MonoBehaviour
{
	// ----------------------------------------------
	
	
	// ----------------------------------------------
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	}


	/// <summary>
	/// Stops the AudioSource attached to this GameObject.
	/// </summary>
	public void StopAudio()
	{
		audio.Stop();
	}
}
