using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Shared component that groups items by whether their maintenance is due: value is the maintenance modifier's
    /// shared index when the item needs an update, 0 when it does not.
    /// </summary>
    public struct MMaintenance_NeedsUpdate : ISharedComponentData
    {
        public uint value;
    }
}
