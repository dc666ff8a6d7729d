namespace JALTETOR;

/// <summary>
/// The campus estate's manager: the purposes a room is used for by the jobs' variables.
/// </summary>
public class EstateManager
{
	public enum RoomPurposeVariable
	{
		OnClass,
		WorkingOut
	}
}
