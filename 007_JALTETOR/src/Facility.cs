using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// A facility of the world and the entities its output goes to.
    /// </summary>
    public class Facility
    {
        public EntityBuffer OutputBuffer { get; } = new EntityBuffer();

        /// <summary>
        /// The entities linked to a facility.
        /// </summary>
        public class EntityBuffer
        {
            public readonly List<Entity> Entities = new List<Entity>();

            /// <summary>
            /// The first entity in the buffer that has the component; Entity.Null when none has.
            /// </summary>
            public Entity OtherEntityFromEC<T>() where T : IComponentData
            {
                var entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
                foreach (var entity in Entities)
                {
                    if (entityManager.HasComponent<T>(entity))
                        return entity;
                }
                return Entity.Null;
            }
        }
    }
}
