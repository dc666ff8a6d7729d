// Stand-in for Unity.Entities' InitializationSystemGroup, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public class InitializationSystemGroup : ComponentSystemGroup
    {
    }
}
