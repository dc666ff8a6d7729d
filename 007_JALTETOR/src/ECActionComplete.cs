using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity whose action has completed.
/// </summary>
public struct ECActionComplete : IComponentData
{
}
