/*
 * Extension shortcuts that resolve an ECManagedEntityRef by its ID, or an entity through the
 * entity-keyed lookup, in ManagedEntityDirectory. The ref's Ref property is not consulted here.
 */
using BELLENO.Core.Logging;
using UnityEngine;

namespace BELLENO.Core.Entities
{
    public static class ManagedEntityQueries
    {
        public static bool TryGet<T>(this ECManagedEntityRef ecManagedEntityRef, out T result)
            where T : ManagedEntity
            => ManagedEntityDirectory.TryGetReference(ecManagedEntityRef.ID, out result);

        public static bool TryGetManagedRef<T>(this Unity.Entities.Entity entity, out T reference)
            where T : ManagedEntity
            => ManagedEntityDirectory.TryGetReference(entity, out reference);
    }
}
