namespace JALTETOR
{
    /// <summary>
    /// The modifiers applied to a character.
    /// </summary>
    public class CharacterModifiers
    {
    }
}
