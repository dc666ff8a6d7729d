using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings of the buffs manager.
    /// </summary>
    public class BuffsManagerConfig : ScriptableObjectWithID
    {
    }
}
