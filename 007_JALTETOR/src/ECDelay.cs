using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity whose processing is delayed.
/// </summary>
public struct ECDelay : IComponentData
{
}
