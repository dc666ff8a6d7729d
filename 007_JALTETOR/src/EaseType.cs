namespace JALTETOR;

/// <summary>
/// Easing curve of a transition.
/// </summary>
public enum EaseType
{
	None,
	EaseOutQuad,
	EaseOutCubic
}
