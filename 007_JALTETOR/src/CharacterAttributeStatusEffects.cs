namespace JALTETOR
{
    /// <summary>
    /// The status effects a character's attributes have given it.
    /// </summary>
    public class CharacterAttributeStatusEffects
    {
    }
}
