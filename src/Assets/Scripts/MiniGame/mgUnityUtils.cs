/*
 * Static helpers for scene objects: finding a child by exact name, reading a renderer's shared
 * material, and testing whether a screen point falls inside a GUITexture's pixel inset rectangle.
 */
using UnityEngine;

public class mgUnityUtils
{
    /// <summary>
    /// MiniGame UnityUtils
    /// Collections of Utilities
    /// </summary>
	public mgUnityUtils ()
	{
	}

	public static GameObject FindChild (GameObject root, string pName)
	{
		Transform t = root.GetComponent<Transform>();
		// Iterating a Transform visits only direct children, so deeper descendants are not found;
		// the first exact name match wins.
		foreach(Transform t1 in t)
		{
			if(t1.gameObject.name == pName)
				return t1.gameObject;
		}

		
		return null;
	}

	public static Material getSafeSharedMaterial (GameObject go)
	{
		return go.renderer.sharedMaterial;
	}

	public static bool CheckGUIButtonClicked (GameObject button, Vector2 touch)
	{
		if (button == null)
						return false;

		GUITexture gui = (GUITexture)button.GetComponent (typeof(GUITexture));
		if (gui == null)
						return false;

		//direct check on the pixinset for simplicity
		if (touch.x < gui.pixelInset.x)
						return false;
		// The comparisons are strict, so points exactly on an edge count as inside.
		if (touch.x > gui.pixelInset.x + gui.pixelInset.width)
						return false;

		if (touch.y < gui.pixelInset.y)
						return false;
		if (touch.y > gui.pixelInset.y + gui.pixelInset.height)
						return false;

		return true;
	}

}
