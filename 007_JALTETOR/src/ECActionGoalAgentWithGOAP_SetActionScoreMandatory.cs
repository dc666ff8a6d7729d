using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag: the goal planning agent must set its action score.
/// </summary>
public struct ECActionGoalAgentWithGOAP_SetActionScoreMandatory : IComponentData
{
}
