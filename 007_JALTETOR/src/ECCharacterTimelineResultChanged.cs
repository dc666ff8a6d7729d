using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity whose character timeline result changed.
/// </summary>
public struct ECCharacterTimelineResultChanged : IComponentData
{
}
