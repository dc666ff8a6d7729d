// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_EntityInQueryIndex, not the real one: only the members this project calls.
namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_EntityInQueryIndex
    {
        public void ScheduleTimeInitialize(ComponentSystemBase jobComponentSystem)
        {
        }

        public Runtime PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p, int chunkIndex, int firstEntityIndex) => new Runtime { _firstEntityIndex = firstEntityIndex };

        public struct Runtime
        {
            internal int _firstEntityIndex;

            public int For(int i) => _firstEntityIndex + i;
        }
    }
}
