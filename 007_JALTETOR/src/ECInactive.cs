using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of a character that is inactive and is left out of counts.
/// </summary>
public struct ECInactive : IComponentData
{
}
