using BELLENO.Core.Entities;
using Unity.Entities;

namespace BELLENO.Core.Utils
{
    public static class GameplayUtils
    {
        /// <summary>
        /// The managed entity of type T registered for the ECS entity, or null.
        /// </summary>
        public static T FindCSEntityComponent<T>(Entity entity) where T : ManagedEntity
        {
            return ManagedEntityDirectory.TryGetReference(entity, out T result) ? result : null;
        }
    }
}
