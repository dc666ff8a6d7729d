namespace JALTETOR;

/// <summary>
/// Error codes a task reports through its control.
/// </summary>
public enum EErrorType : byte
{
	None,
	COULD_NOT_FIND_PATH
}
