using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Marks an entity whose owner was destroyed, so the systems that send its destroyed events pick it up.
    /// </summary>
    public struct TagDestroyedEventsSenderEntity : IComponentData
    {
    }
}
