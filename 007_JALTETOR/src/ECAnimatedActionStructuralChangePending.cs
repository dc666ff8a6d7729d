using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an action entity with a structural change pending for its animation.
/// </summary>
public struct ECAnimatedActionStructuralChangePending : IComponentData
{
}
