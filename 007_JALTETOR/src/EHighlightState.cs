namespace JALTETOR;

/// <summary>
/// How an item or character is highlighted in the world view.
/// </summary>
public enum EHighlightState
{
	None,
	Hover,
	Irrelevant
}
