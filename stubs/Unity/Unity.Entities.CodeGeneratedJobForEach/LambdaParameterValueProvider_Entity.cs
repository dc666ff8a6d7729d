// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_Entity, not the real one: only the members this project calls.
using Unity.Collections;

namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_Entity
    {
        EntityTypeHandle m_TypeHandle;

        public void ScheduleTimeInitialize(ComponentSystemBase jobComponentSystem) => m_TypeHandle = jobComponentSystem.GetEntityTypeHandle();

        public Runtime PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p, int chunkIndex, int firstEntityIndex) => new Runtime { _entities = p.GetNativeArray(m_TypeHandle) };

        public StructuralChangeRuntime PrepareToExecuteWithStructuralChanges() => new StructuralChangeRuntime();

        public struct Runtime
        {
            internal NativeArray<Entity> _entities;

            public Entity For(int i) => _entities[i];
        }

        public struct StructuralChangeRuntime
        {
            public Entity For(Entity entity) => entity;
        }
    }
}
