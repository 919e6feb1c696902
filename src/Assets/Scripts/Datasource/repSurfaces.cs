/// <summary>
/// Builds one enSurface in its constructor, made of a 10-row by 14-column grid of TRE_A1, TRE_A2
/// and TRE_A3 codes plus two index values, and getSurface hands back that same object.
/// </summary>
public class repSurfaces
{
    enSurface surface = new enSurface();
    public repSurfaces()
    {
        // idxBoardX and idxBoardY are set to 3 and 2 here, and no member of this class changes
        // them afterwards.
        surface.idxBoardX = 3;
        surface.idxBoardY = 2;
        // Indexed as surfaceObjects[row][column]: 10 rows of 14 cells each, every cell one of
        // three codes converted implicitly from string.
        surface.surfaceObjects = new enBoardObject[][] {
            new enBoardObject[] { "TRE_A1" , "TRE_A2" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A1" , "TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" , "TRE_A2"},
            new enBoardObject[] { "TRE_A2" , "TRE_A3" ,"TRE_A2" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" , "TRE_A2" ,"TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A2" , "TRE_A3"},
            new enBoardObject[] { "TRE_A3" , "TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" , "TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" , "TRE_A1"},
            new enBoardObject[] { "TRE_A2" , "TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A3" , "TRE_A2" ,"TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A1" , "TRE_A2"},
            new enBoardObject[] { "TRE_A3" , "TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A1" , "TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A3" , "TRE_A1"},
            new enBoardObject[] { "TRE_A1" , "TRE_A3" ,"TRE_A2" ,"TRE_A1" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" , "TRE_A1" ,"TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A2" , "TRE_A3"},
            new enBoardObject[] { "TRE_A3" , "TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A1" ,"TRE_A3" , "TRE_A2" ,"TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A1" , "TRE_A2"},
            new enBoardObject[] { "TRE_A2" , "TRE_A3" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" , "TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A1" ,"TRE_A2" , "TRE_A3"},
            new enBoardObject[] { "TRE_A1" , "TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" ,"TRE_A2" ,"TRE_A1" , "TRE_A3" ,"TRE_A1" ,"TRE_A2" ,"TRE_A1" ,"TRE_A3" ,"TRE_A1" , "TRE_A2"},
            new enBoardObject[] { "TRE_A3" , "TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A1" ,"TRE_A3" ,"TRE_A2" , "TRE_A1" ,"TRE_A2" ,"TRE_A3" ,"TRE_A3" ,"TRE_A2" ,"TRE_A3" , "TRE_A1"},
        };
    }

    /// <summary>
    /// Returns the constructor's object for every packageId, so each call on the same instance
    /// gives the same reference, and a caller's changes to it are seen by later callers.
    /// </summary>
    public enSurface getSurface(int packageId)
    {
        return surface;
    }
}
