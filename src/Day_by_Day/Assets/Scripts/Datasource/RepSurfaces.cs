public class repSurfaces
{
    enSurface s0 = new enSurface();
    public repSurfaces()
    {
        s0.idxBoardX = 3;
        s0.idxBoardY = 2;
        s0.surfaceObjects = new enBoardObject[][] {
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

    public enSurface getSurface(int packageId)
    {
        return s0;
    }
}
