/*
 * Holds one public float on a component, editable in the Inspector.
 */
using UnityEngine;

public class enAnimatedVariable : MonoBehaviour {
	
    public float variable;
}
