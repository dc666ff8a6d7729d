namespace JALTETOR;
/// <summary>
/// Saved research state: the drawn random projects and which project each room is working on.
/// </summary>
public struct ResearchManager_SaveData
{
	// Fields
	public int[] RandomProjects; // 0x0
	public RoomAssignment[] RoomAssignments; // 0x8

	// Nested types
	public class RoomAssignment
	{
		// Fields
		public int RoomID; // 0x10
		public int ProjectID; // 0x14
	}
}
