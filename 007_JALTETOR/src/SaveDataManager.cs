namespace JALTETOR;

/// <summary>
/// Holds the loaded save data.
/// </summary>
public class SaveDataManager
{
	public static SaveDataManager Instance { get; } = new SaveDataManager();

	public readonly SaveData Data = new SaveData();

	public class SaveData
	{
		public int Objective;
	}
}
