// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_DynamicBuffer, not the real one: only the members this project calls.
namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_DynamicBuffer<T> where T : struct, IBufferElementData
    {
        BufferTypeHandle<T> m_TypeHandle;

        public void ScheduleTimeInitialize(ComponentSystemBase jobComponentSystem, bool isReadOnly = false) => m_TypeHandle = jobComponentSystem.GetBufferTypeHandle<T>(isReadOnly);

        public Runtime PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p, int chunkIndex, int firstEntityIndex) => new Runtime { _accessor = p.GetBufferAccessor(m_TypeHandle) };

        public StructuralChangeRuntime PrepareToExecuteWithStructuralChanges(ComponentSystemBase componentSystem, EntityQuery query) => new StructuralChangeRuntime { _manager = componentSystem.EntityManager };

        public struct Runtime
        {
            internal BufferAccessor<T> _accessor;

            public DynamicBuffer<T> For(int i) => _accessor[i];
        }

        public struct StructuralChangeRuntime
        {
            internal EntityManager _manager;

            public DynamicBuffer<T> For(Entity entity) => _manager.GetBuffer<T>(entity);
        }
    }
}
