using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The game's end-of-simulation command buffer barrier: systems record structural changes
    /// into it and they play back when it updates.
    /// </summary>
    public class AdmEndSimulationEntityCommandBufferSystem : EndSimulationEntityCommandBufferSystem
    {
    }
}
