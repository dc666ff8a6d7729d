namespace JALTETOR;

/// <summary>
/// The status of a graph node.
/// </summary>
public enum ENodeStatus
{
	Success
}
