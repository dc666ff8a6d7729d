using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The space a room space belongs to.
    /// </summary>
    public struct RoomspaceParent : IComponentData
    {
        public Entity Space;
    }
}
