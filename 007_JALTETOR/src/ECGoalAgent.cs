using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character driven by goals; such characters get the timed teleport.
/// </summary>
public struct ECGoalAgent : IComponentData
{
}
