// Stand-in for Unity.Entities' ArchetypeChunkIterator, not the real one: only the members this project calls.
namespace Unity.Entities
{
    /// <summary>The chunk a job without the job system runs on.</summary>
    public struct ArchetypeChunkIterator
    {
        public ArchetypeChunk m_Data;
        public int m_FirstEntityIndex;
        public int m_NumEntitiesAssociatedWithComponents;
    }
}
