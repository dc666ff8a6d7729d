// Stand-in for Unity.Entities' EndInitializationEntityCommandBufferSystem, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(InitializationSystemGroup), OrderLast = true)]
    public class EndInitializationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
    }
}
