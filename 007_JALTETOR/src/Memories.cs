namespace JALTETOR
{
    /// <summary>
    /// What a character remembers of the events it took part in.
    /// </summary>
    public class Memories
    {
    }
}
