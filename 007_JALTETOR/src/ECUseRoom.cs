using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One resource item of a room that characters can use.
    /// </summary>
    public struct ECUseRoom : IBufferElementData
    {
        public Entity ResourceItem;
    }
}
