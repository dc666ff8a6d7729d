namespace JALTETOR
{
    public struct WaypointEdge
    {
    }
}
