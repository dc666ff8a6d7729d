using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Component of an entity that another entity owns (an activity's entity owned by its sub-group's activity).
    /// </summary>
    public struct OwnedEntities : IComponentData
    {
        public Entity Owner;
    }
}
