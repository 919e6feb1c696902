public class enBaseEntity
{

}
