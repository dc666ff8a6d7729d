namespace JALTETOR;

/// <summary>
/// Where an action agent is in running its plan's actions.
/// </summary>
public enum ActionState
{
    WantsToRunAction
}
