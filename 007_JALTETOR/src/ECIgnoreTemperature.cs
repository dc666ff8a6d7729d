using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag: the item takes no part in the temperature map.
/// </summary>
public struct ECIgnoreTemperature : IComponentData
{
}
