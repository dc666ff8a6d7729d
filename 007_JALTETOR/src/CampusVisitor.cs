using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Marks a visitor's entity while it takes part in a campus event.
    /// </summary>
    public struct CampusVisitor : IComponentData
    {
        public CampusEventInstance CampusEvent;
    }
}
