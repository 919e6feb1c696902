/// <summary>
/// Maps the direction of the vector from p2 to p1 to one of four direction constants by splitting
/// the angle circle into quarter sectors centred on the axes.
/// </summary>
public class mgGeometryUtils
{
    public static int getEstimatedDirection(UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
    {
        // Atan2 gives an angle in (-PI, PI]; for example p1=(0,1), p2=(0,0) gives PI/2, which
        // lands in the DOWN sector below.
        float dir = UnityEngine.Mathf.Atan2(p1.y - p2.y, p1.x - p2.x);

		if (dir > 0)
		{
            if(dir <= UnityEngine.Mathf.PI/4 )
            {
                return Constants.DIRECTION_LEFT;
            }

            if (dir > UnityEngine.Mathf.PI / 4 && dir < 3 * UnityEngine.Mathf.PI / 4)
            {
                return Constants.DIRECTION_DOWN;
            }

            return Constants.DIRECTION_RIGHT;
		}

        if (dir >= -UnityEngine.Mathf.PI / 4)
        {
            return Constants.DIRECTION_LEFT;
        }

        if (dir < -UnityEngine.Mathf.PI / 4 && dir > -3* UnityEngine.Mathf.PI / 4)
        {
            return Constants.DIRECTION_UP;
        }

        return Constants.DIRECTION_RIGHT;
    }
}
