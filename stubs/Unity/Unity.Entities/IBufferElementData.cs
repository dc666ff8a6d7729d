// Stand-in for Unity.Entities' IBufferElementData, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public interface IBufferElementData
    {
    }
}
