namespace JALTETOR;

/// <summary>
/// How a loaded sprite's alpha is taken: from its own alpha, or from its red channel (for mask icons).
/// </summary>
public enum SpriteLoadMaskMode
{
	None,
	AlphaFromRed
}
