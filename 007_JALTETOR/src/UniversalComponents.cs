using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The components of the simulation's single entities.
    /// </summary>
    public static class UniversalComponents
    {
        /// <summary>
        /// The staff simulation's own entity.
        /// </summary>
        public struct StaffSim : IComponentData
        {
            public Entity Entity;
        }
    }
}
