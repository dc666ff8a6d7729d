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

	/// <summary>
	/// The auto-save slot: the save that a quick load picks up, if one was made.
	/// </summary>
	public static AutoSaveSlot AutoSave { get; } = new AutoSaveSlot();

	public static bool IsBuildModeOn() => GameMode == EGameMode.Create;

	/// <summary>
	/// The kind of scene being played: moving about the campus, or planning its timetable.
	/// </summary>
	public enum SceneType
	{
		Adventure,
		Planning
	}

	/// <summary>
	/// Holds the latest auto-save, if any.
	/// </summary>
	public class AutoSaveSlot
	{
		public LoadGameSave CurrentSave { get; set; }

		public bool TryGetCurrentSave(out LoadGameSave save)
		{
			save = CurrentSave;
			return save != null;
		}
	}
}
