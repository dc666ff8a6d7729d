using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Finds the ECS systems of the default world for task code that runs outside a system.
    /// </summary>
    public static class EntityHelper
    {
        /// <summary>
        /// The system of type T in the default world, or null when there is no world or no such system.
        /// </summary>
        public static T GetSystem<T>() where T : ComponentSystemBase
        {
            var world = Unity.Entities.World.DefaultGameObjectInjectionWorld;
            return world != null ? world.GetExistingSystemManaged<T>() : null;
        }

        public static bool SystemExists<T>() where T : ComponentSystemBase => GetSystem<T>() != null;
    }
}
