namespace JALTETOR;

/// <summary>
/// How a requested interaction ended.
/// </summary>
public enum EInteractionResult
{
	Accepted,
	Rejected
}
