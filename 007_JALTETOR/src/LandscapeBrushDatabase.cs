namespace JALTETOR
{
    /// <summary>
    /// The landscape brushes a level offers.
    /// </summary>
    public class LandscapeBrushDatabase : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
