// Stand-in for Unity.Entities' LateSimulationSystemGroup, not the real one: only the members this project calls.
namespace Unity.Entities
{
    [UpdateInGroup(typeof(SimulationSystemGroup), OrderLast = true)]
    public class LateSimulationSystemGroup : ComponentSystemGroup
    {
    }
}
