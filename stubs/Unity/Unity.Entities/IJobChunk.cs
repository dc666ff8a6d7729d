// Stand-in for Unity.Entities' IJobChunk, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public interface IJobChunk
    {
        void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex);
    }
}
