namespace JALTETOR
{
    /// <summary>
    /// Asks the level manager to write a quick save.
    /// </summary>
    public class RequestQuickSaveEvent : BELLENO.Core.IGameEvent
    {
    }
}
