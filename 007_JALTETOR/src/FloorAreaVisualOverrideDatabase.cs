using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The floor area visual overrides a level (or the game) offers.
    /// </summary>
    public class FloorAreaVisualOverrideDatabase : ScriptableObjectWithID
    {
    }
}
