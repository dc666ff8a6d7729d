namespace JALTETOR
{
    /// <summary>
    /// A point where procedural game items connect.
    /// </summary>
    public class ProceduralConnectionPoint
    {
    }
}
