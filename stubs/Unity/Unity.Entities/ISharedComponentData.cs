// Stand-in for Unity.Entities' ISharedComponentData, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public interface ISharedComponentData
    {
    }
}
