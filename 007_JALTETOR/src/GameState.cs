namespace JALTETOR;

/// <summary>
/// The running game's mode and loading state.
/// </summary>
public static class GameState
{
	public const EBaseState Tutorial = EBaseState.Tutorial;
	
	public static EGameMode GameMode { get; set; }
	public static bool IsLoadingLevelState { get; set; }
	public static PauseMenuManager PauseMenuManager { get; set; }

	public static bool IsBuildModeOn() => GameMode == EGameMode.Create;
}
