namespace JALTETOR;

/// <summary>
/// Which way a held prop is flipped.
/// </summary>
public enum FlipState
{
    Unspecified
}
