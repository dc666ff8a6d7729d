namespace JALTETOR
{
    /// <summary>
    /// The behaviour graphs a level offers.
    /// </summary>
    public class GraphDatabase : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
