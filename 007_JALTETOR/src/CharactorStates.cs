namespace JALTETOR;

/// <summary>
/// The animation states of a character.
/// </summary>
public enum CharactorStates
{
    Idle
}
