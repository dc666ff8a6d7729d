using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag: the planning agent must set its action score.
/// </summary>
public struct ECActionAgentWithGOAP_SetActionScoreMandatory : IComponentData
{
}
