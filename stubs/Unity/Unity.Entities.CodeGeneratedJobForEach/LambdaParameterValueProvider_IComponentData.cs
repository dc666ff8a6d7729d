// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_IComponentData, not the real one: only the members this project calls.
using Unity.Collections;

namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_IComponentData<T> where T : struct, IComponentData
    {
        ComponentTypeHandle<T> m_TypeHandle;

        public void ScheduleTimeInitialize(ComponentSystemBase jobComponentSystem, bool isReadOnly = false) => m_TypeHandle = jobComponentSystem.GetComponentTypeHandle<T>(isReadOnly);

        /// <summary>The chunk's values of T; writes through For(i) are stored back when the chunk is done.</summary>
        public Runtime PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p, int chunkIndex, int firstEntityIndex) => new Runtime { _array = p.GetNativeArray(m_TypeHandle) };

        public StructuralChangeRuntime PrepareToExecuteWithStructuralChanges(ComponentSystemBase componentSystem, EntityQuery query) => new StructuralChangeRuntime { _manager = componentSystem.EntityManager };

        public struct Runtime
        {
            internal NativeArray<T> _array;

            public ref T For(int i) => ref _array.ElementAt(i);
        }

        public struct StructuralChangeRuntime
        {
            internal EntityManager _manager;

            public T For(Entity entity) => _manager.GetComponentData<T>(entity);

            public void WriteBack(Entity entity, ref T value) => _manager.SetComponentData(entity, value);
        }
    }
}
