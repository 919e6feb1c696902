/*
 * Shows one digit as a mesh, reapplied from num on start and every frame.
 */
using UnityEngine;

public class goNumbers : MonoBehaviour
{
    // ----------------------------------------------
    public int num = 0;
    private Vector3 position;
    private GameObject mainPlane;

    private bool isInitiated = false;

    // ----------------------------------------------


    // Use this for initialization
    void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        if (!isInitiated)
        {
            // The original local position is captured once, so it can be restored after hiding.
            position = gameObject.transform.localPosition;
            isInitiated = true;
        }

        if (mainPlane == null)
            mainPlane = mgUnityUtils.FindChild(gameObject, "Plane");

        // A negative num hides the digit by moving it to (-5, -10, 0), not by deactivating it;
        // goNumbersCollector uses -1 for unused places.
        if (num < 0)
        {
            gameObject.transform.localPosition = new Vector3(-5f, -10f);
            return ;
        }
        else
            gameObject.transform.localPosition = position;

        // Values of 10 or more leave the current mesh in place.
        if (num >= 0 && num < MeshHolder.Instance.MeshesR1C10.Length)
            mainPlane.GetComponent<MeshFilter>().mesh = MeshHolder.Instance.MeshesR1C10[num];
    }

    // Update is called once per frame
    void Update()
    {
        Refresh();
    }
}
