namespace JALTETOR;

/// <summary>
/// Identifies a character to the managers that look characters up.
/// </summary>
public struct CharacterUID
{
}
