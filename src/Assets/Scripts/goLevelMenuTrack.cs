using UnityEngine;

/// <summary>
/// Holds the package and level ids it leads to. It has no behaviour of its own.
/// </summary>
public class goLevelMenuTrack : MonoBehaviour
{

    public int LeadTo_PackageId;
    public int LeadTo_LevelId;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
