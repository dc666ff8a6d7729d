namespace JALTETOR;

/// <summary>
/// The running game's mode and loading state.
/// </summary>
public class GameState
{
	/// <summary>
	/// The game being played: its campus's managers and the player's state.
	/// </summary>
	public static GameState instance { get; set; } = new GameState();

	public HospitalState hospital = new HospitalState();

	public PlayerState player = new PlayerState();

	/// <summary> The managers of the campus being played. </summary>
	public class HospitalState
	{
		public ResearchManager researchManager = new ResearchManager();
	}

	/// <summary> The player's own state: the staff jobs they have set up, by id. </summary>
	public class PlayerState
	{
		public StaffJobManager staffJobManager = new StaffJobManager();
	}

	public class StaffJobManager
	{
		public readonly System.Collections.Generic.Dictionary<int, StaffJobInstance> jobs = new System.Collections.Generic.Dictionary<int, StaffJobInstance>();
	}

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
