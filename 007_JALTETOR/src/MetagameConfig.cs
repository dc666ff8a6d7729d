using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings of the metagame (the map between levels).
    /// </summary>
    public class MetagameConfig : ScriptableObjectWithID
    {
    }
}
