namespace JALTETOR
{
    /// <summary>
    /// The traits a character has.
    /// </summary>
    public class CharacterTraits
    {
    }
}
