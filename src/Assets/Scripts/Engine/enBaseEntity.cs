/// <summary>
/// Empty base class shared by the board matrix, board objects and moves.
/// </summary>
public class enBaseEntity
{

}
