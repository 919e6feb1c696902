using UnityEngine;
using System.Collections;

// Plays frames of textures on the object's GUITexture, or else on its renderer's material.
public class TextureAnimation : MonoBehaviour
{
	public string AnimationId;
	public Texture[] frames;
	public float frameTime = 0.1f;

	public void StartAnimateFrames()
	{
		StopCoroutine("AnimateFrames");
		StartCoroutine("AnimateFrames");
	}

	IEnumerator AnimateFrames()
	{
		for (int i = 0; frames != null && i < frames.Length; i++)
		{
			if (guiTexture != null)
				guiTexture.texture = frames[i];
			else if (renderer != null)
				renderer.material.mainTexture = frames[i];
			yield return new WaitForSeconds(frameTime);
		}
	}
}
