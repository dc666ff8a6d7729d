namespace JALTETOR;

/// <summary>
/// A length of time on the game clock.
/// </summary>
public struct GameClockTime
{
}
