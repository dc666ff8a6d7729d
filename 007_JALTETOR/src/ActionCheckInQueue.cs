namespace JALTETOR
{
    /// <summary>
    /// Checks a character into a room's queue.
    /// </summary>
    public class ActionCheckInQueue
    {
    }
}
