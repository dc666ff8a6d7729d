using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Group of the systems that prepare shared per-frame data before the rest of the simulation.
/// </summary>
[UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
public class ECSConcurrent_Pre_SystemGroup_Shared : ComponentSystemGroup
{
}
