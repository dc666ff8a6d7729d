namespace JALTETOR
{
    public class WaypointInfo
    {
    }
}
