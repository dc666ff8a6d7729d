using System;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Reads components of entities in the default world.
    /// </summary>
    public static class EntityAccessor
    {
        public static T GetComponent<T>(Entity entity) where T : IComponentData
        {
            return World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<T>(entity);
        }

        /// <summary>
        /// Runs the reader on the entity's component, when it has one, and writes what it returns
        /// into result; the lease is released when disposed.
        /// </summary>
        public static ReadOnlyLease GetComponentReadOnlyLease<T>(Entity entity, ref float result, Func<T, float> read) where T : IComponentData
        {
            var entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
            if (entityManager.HasComponent<T>(entity))
            {
                result = read(entityManager.GetComponentData<T>(entity));
            }
            return new ReadOnlyLease();
        }

        /// <summary>
        /// A read of a component; holds nothing once the read has run.
        /// </summary>
        public struct ReadOnlyLease : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
