// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_Entity, not the real one: only the members this project calls.
using Unity.Collections;

namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_Entity
    {
        EntityTypeHandle m_TypeHandle;

        /// <summary>A provider for the named entity parameter of a lambda over entities holding the component type.</summary>
        public LambdaParameterValueProvider_Entity(ComponentSystemBase jobComponentSystem, string parameterName, System.Type componentType, bool isReadOnly)
        {
            m_TypeHandle = jobComponentSystem.GetEntityTypeHandle();
        }

        public void ScheduleTimeInitialize(ComponentSystemBase jobComponentSystem) => m_TypeHandle = jobComponentSystem.GetEntityTypeHandle();

        public Runtime PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p, int chunkIndex, int firstEntityIndex) => new Runtime { _entities = p.GetNativeArray(m_TypeHandle) };

        public StructuralChangeRuntime PrepareToExecuteWithStructuralChanges() => new StructuralChangeRuntime();

        public struct Runtime
        {
            internal NativeArray<Entity> _entities;

            public Entity For(int i) => _entities[i];

            /// <summary>The chunk's entities, whose components the lookup reads.</summary>
            public NativeArray<Entity> Dereference<T>(ComponentDataFromEntity<T> lookup) where T : struct, IComponentData => _entities;
        }

        public struct StructuralChangeRuntime
        {
            public Entity For(Entity entity) => entity;
        }
    }
}
