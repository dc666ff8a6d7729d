using Unity.Entities;

namespace BELLENO.Core.Simulation.Interaction
{
    /// <summary>
    /// Marks a character that is to leave its social group.
    /// </summary>
    public struct SocialEnd : IComponentData
    {
    }
}
