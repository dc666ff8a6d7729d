// Stand-in for Unity.Entities' SimulationSystemGroup, not the real one: only the members this project calls.
namespace Unity.Entities
{
    public class SimulationSystemGroup : ComponentSystemGroup
    {
    }
}
