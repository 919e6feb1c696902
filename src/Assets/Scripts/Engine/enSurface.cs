/// <summary>
/// Holds package and level ids, board indices and a grid of surface objects.
/// </summary>
public class enSurface
{
    public int packageId;
	
    public int levelId;
	
    public int idxBoardX;
	
    public int idxBoardY;
	
    public enBoardObject[][] surfaceObjects;
}
