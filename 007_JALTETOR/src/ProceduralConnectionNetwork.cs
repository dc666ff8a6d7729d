namespace JALTETOR
{
    /// <summary>
    /// A network of connection points between procedural game items.
    /// </summary>
    public class ProceduralConnectionNetwork
    {
    }
}
