using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The state a character instance is in (an EInstanceState as int).
    /// </summary>
    public struct ECStateData : IComponentData
    {
        public int Current;
    }
}
