// Stand-in for Unity.Entities' IComponentData, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public interface IComponentData
    {
    }
}
