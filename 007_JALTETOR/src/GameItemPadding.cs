using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Marks an item entity that pads the space around it.
/// </summary>
public struct GameItemPadding : IComponentData
{
}
