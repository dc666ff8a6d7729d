// Stand-in for Unity.Entities' BeginSimulationEntityCommandBufferSystem, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
    public class BeginSimulationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
    }
}
