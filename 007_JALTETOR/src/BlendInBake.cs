namespace JALTETOR;

/// <summary>
/// Baked blend-in settings of an action's animation.
/// </summary>
public struct BlendInBake
{
}
