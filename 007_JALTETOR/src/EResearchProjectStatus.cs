namespace JALTETOR;

/// <summary>
/// Where a research project stands.
/// </summary>
public enum EResearchProjectStatus
{
	Available,
	InProgress,
	PendingCompletion,
	Complete,
	Retired
}
