using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity parented to a scene object.
/// </summary>
public struct EHasSceneParent : IComponentData
{
}
