namespace JALTETOR
{
    /// <summary>
    /// The item list filters a level offers.
    /// </summary>
    public class ItemListFilterDatabase : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
