namespace JALTETOR;

/// <summary>
/// The transitions of the compare-room-type task.
/// </summary>
public enum EDBTCRoomTypeTransitions
{
	Halted
}
