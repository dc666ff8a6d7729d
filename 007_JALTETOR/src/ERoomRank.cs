namespace JALTETOR;

/// <summary>
/// The rank of a room, lowest first.
/// </summary>
public enum ERoomRank
{
	Default,
	Disappointing,
	Good,
	Amazing
}
