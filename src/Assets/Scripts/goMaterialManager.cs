/*
 * Sets textures[i] as the main texture of materials[i] in Awake; textures needs at least as many
 * entries as materials.
 */
using UnityEngine;


public class goMaterialManager: MonoBehaviour
{
	// ----------------------------------------------
    public Material[] materials;
    public Texture[] textures;
	
    
	// ----------------------------------------------
	
	
	// Use this for initialization
	void Awake ()
	{
        for (int i = 0; i < materials.Length; i++)
        {
            PxLogger.Log("material manager setting:" + textures[i]);
            materials[i].mainTexture = textures[i];
        }
	}
}
