// Stand-in for Unity.Entities' ISystemStateComponentData, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public interface ISystemStateComponentData : IComponentData
    {
    }
}
