// Stand-in for the Entities.ForEach code-generation helper StructuralChangeEntityProvider, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace Unity.Entities.CodeGeneratedJobForEach
{
    /// <summary>Calls a lambda for each entity of a query, allowing the lambda to change entities.</summary>
    public unsafe struct StructuralChangeEntityProvider
    {
        public delegate void PerformLambdaDelegate(void* jobStructPtr, void* runtimesPtr, Entity entity);

        List<Entity> m_Entities;
        EntityQuery m_Query;

        public StructuralChangeEntityProvider(ComponentSystemBase componentSystem, EntityQuery query)
        {
            m_Query = query;
            m_Entities = query.Entities();
        }

        public void IterateEntities(void* jobStructPtr, void* runtimesPtr, PerformLambdaDelegate action)
        {
            foreach (var entity in m_Entities)
                if (m_Query.Matches(entity))
                    action(jobStructPtr, runtimesPtr, entity);
        }
    }
}
