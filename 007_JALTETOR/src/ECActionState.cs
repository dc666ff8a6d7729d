namespace JALTETOR;

/// <summary>
/// The run state of an action.
/// </summary>
public struct ECActionState
{
}
