// Stand-in for Unity.Entities' EndSimulationEntityCommandBufferSystem, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(SimulationSystemGroup), OrderLast = true)]
    public class EndSimulationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
    }
}
