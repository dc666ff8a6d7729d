using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity whose status is tracked by the action systems.
/// </summary>
public struct ECActionStatus : IComponentData
{
}
