using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character whose AI runs on a brain state machine.
/// </summary>
public struct ECBrainStateMachine : IComponentData
{
}
