namespace JALTETOR
{
    /// <summary>
    /// An interaction in which a character shows off an item on display, as personal goals ask.
    /// </summary>
    public class ExhibitableInteraction
    {
    }
}
