namespace JALTETOR
{
    /// <summary>
    /// Takes a character to a room.
    /// </summary>
    public class ActionGoToRoom
    {
    }
}
