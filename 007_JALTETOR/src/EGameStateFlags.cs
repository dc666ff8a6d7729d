namespace JALTETOR;

/// <summary>
/// Flags the game manager holds about the game's state.
/// </summary>
[System.Flags]
public enum EGameStateFlags
{
	ScenarioSerialisationInProgress = 1
}
