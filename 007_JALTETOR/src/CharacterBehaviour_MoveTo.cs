namespace JALTETOR
{
    /// <summary>
    /// The behaviour of a character walking to a place.
    /// </summary>
    public class CharacterBehaviour_MoveTo
    {
    }
}
