namespace JALTETOR;

/// <summary>
/// A direction of menu navigation.
/// </summary>
public enum ENavigationDirection
{
	None,
	Up,
	Down,
	Left,
	Right
}
