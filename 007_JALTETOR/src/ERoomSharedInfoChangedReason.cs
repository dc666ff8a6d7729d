namespace JALTETOR;

/// <summary>
/// Why the information a room shares with its floor changed.
/// </summary>
public enum ERoomSharedInfoChangedReason
{
	CreatedOrDestroyed
}
