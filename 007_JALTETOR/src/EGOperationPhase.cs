namespace JALTETOR;

/// <summary>
/// The phase of a running graph operation.
/// </summary>
public enum EGOperationPhase
{
	InProgress,
	Finishing,
	Finished
}
