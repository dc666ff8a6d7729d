namespace JALTETOR
{
    /// <summary>
    /// Asks the level manager to load the quick save.
    /// </summary>
    public class RequestQuickLoadEvent : BELLENO.Core.IGameEvent
    {
    }
}
