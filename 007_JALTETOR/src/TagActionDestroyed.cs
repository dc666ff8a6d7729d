using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Marks an action entity that has been destroyed, so the action systems skip it.
    /// </summary>
    public struct TagActionDestroyed : IComponentData
    {
    }
}
