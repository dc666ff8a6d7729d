namespace JALTETOR;

/// <summary>
/// The state a three-way checkbox shows.
/// </summary>
public enum EToggleState
{
	OFF,
	INDETERMINATE
}
