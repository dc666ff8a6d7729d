using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity whose target offers selectable actions.
/// </summary>
public struct ECTargetSelectableActionTags : IComponentData
{
}
