/*
 * Stores itself as a static Instance in Start and holds two mesh arrays.
 */
using UnityEngine;

public class MeshHolder : MonoBehaviour
{
	public static MeshHolder Instance;

	public Mesh[] MeshesR1C10;
	public Mesh[] MeshesR1C4;
	
	public MeshHolder()
	{
	}

	void Start ()
	{
		Instance = this;
	}
}
