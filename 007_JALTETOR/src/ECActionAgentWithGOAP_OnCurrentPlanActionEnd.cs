using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Asks the agent to end the plan action with this hash.
/// </summary>
public struct ECActionAgentWithGOAP_OnCurrentPlanActionEnd : IComponentData
{
    public short ActionHashCode;
}
