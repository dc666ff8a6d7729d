// Stand-in for Unity.Entities' BeginInitializationEntityCommandBufferSystem, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(InitializationSystemGroup), OrderFirst = true)]
    public class BeginInitializationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
    }
}
